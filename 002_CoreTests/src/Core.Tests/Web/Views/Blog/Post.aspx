<%@ Page MasterPageFile="~/Views/Shared/Site.Master" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
  <% Html.RenderPartial("Entry", ViewData["post"]); %>
</asp:Content>
