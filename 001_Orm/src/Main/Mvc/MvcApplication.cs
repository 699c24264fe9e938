/*
 * Reads the site's connection string into a shared static property when the application starts,
 * then registers the default route, which fills in Home/Index when URL parts are left out.
 */
using System.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TellaRa.Core.Mvc
{
    // Base of a site's application: its connection string and default route
    public class MvcApplication : HttpApplication
    {
        protected static string connectionString;
        public static string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        protected void Application_Start()
        {
            // Throws if no connection string named TellaRa is configured.
            ConnectionString = ConfigurationManager.ConnectionStrings["TellaRa"].ConnectionString;
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Home", action = "Index", id = "" });
        }
    }
}
