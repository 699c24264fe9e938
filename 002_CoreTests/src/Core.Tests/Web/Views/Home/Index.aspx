<%@ Page MasterPageFile="~/Views/Shared/Site.Master" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
  <h1>TellaRa.Core</h1>
  <p>The sample site: read the <a href="/Blog">blog</a>, or see a model as <a href="/Serializer">JSON</a>.</p>
</asp:Content>
