/*
 * Subclasses the core MvcApplication with nothing added, so every startup step is inherited.
 */
using System.Web.Mvc;
using System.Web.Routing;
using TellaRa.Core;

namespace TellaRa.Core.Tests.Web
{
    public class MvcApplication : TellaRa.Core.Mvc.MvcApplication 
    { 
    }
}
