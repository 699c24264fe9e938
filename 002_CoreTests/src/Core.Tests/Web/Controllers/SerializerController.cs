/*
 * Returns a fixed test model as a JSON string.
 */
using System;
using System.Web.Mvc;
using TellaRa.Core.Tests.Web.Models;

namespace TellaRa.Core.Tests.Web.Controllers
{
    public class SerializerController : Controller 
    {
        public SerializerController() : base() { }

        /// <summary>
        /// A string return value is written straight to the response body.
        /// </summary>
        public string Index()
        {
            JsonTestModel model = new JsonTestModel();            
            return model.ToJson();
        }
    }
}
