<%@ Application Inherits="TellaRa.Core.Tests.Web.MvcApplication" %>
