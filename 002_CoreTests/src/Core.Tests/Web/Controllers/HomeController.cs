/*
 * A minimal controller whose Index action just renders its view.
 */
using System.Web.Mvc;

namespace TellaRa.Core.Tests.Web.Controllers
{
    /// <summary>
    /// MVC's HandleError attribute shows the Error view for unhandled exceptions when custom errors
    /// are on.
    /// </summary>
    [HandleError]
    public class HomeController : Controller
    {
        public HomeController() : base()
        {
        }

        /// <summary>
        /// Index action
        /// </summary>
        public ActionResult Index()
        {
            return View();
        }
    }
}
