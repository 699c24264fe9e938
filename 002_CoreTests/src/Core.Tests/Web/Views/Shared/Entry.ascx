<%@ Control %>
<%-- A post, the Model --%>
<% Post post = (Post)Model; %>
<h2><%= Html.ActionLink(post.Title, "Post", "Blog", new { id = post.Url }, null) %></h2>
<p>By <%: post.Author == null ? "" : post.Author.Name %></p>
<div><%: post.Content %></div>
<p>Categories: <% Html.RenderPartial("Archive", post.Categories); %></p>
<p>Tags: <% Html.RenderPartial("Archive", post.Tags); %></p>
