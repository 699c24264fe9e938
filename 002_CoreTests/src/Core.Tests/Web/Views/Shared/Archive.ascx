<%@ Control %>
<%-- Links to the blog's posts of each category or tag in Model --%>
<% foreach (Archivable a in (System.Collections.IEnumerable)Model) { %>
  <%= Html.ActionLink(a.Name, a.GetType().Name, "Blog", new { id = a.Url }, null) %>
<% } %>
