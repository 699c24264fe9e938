<%@ Page MasterPageFile="~/Views/Shared/Site.Master" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
  <% foreach (Post post in (System.Collections.IEnumerable)ViewData["posts"]) Html.RenderPartial("Entry", post); %>
</asp:Content>
