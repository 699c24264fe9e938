/*
 * Serves the blog pages. Each action first loads the category and tag lists into ViewData, then
 * calls the ORM's getBy on a Post instance and hands the result to its view. Index, Category and
 * Tag differ only in what they set on that Post before the call. Post sets Url and shows the first
 * match.
 */
using System;
using System.Web.Mvc;
using TellaRa.Core.Orm;
using TellaRa.Core.Tests.Web.Models.Blog;

namespace TellaRa.Core.Tests.Web.Controllers
{
    public class BlogController : Controller
    {
        public BlogController() : base() { }

        public ActionResult Index()
        {
            loadCommonData();
            Post post = new Post();
            ModelList<Post> posts = post.getBy<Post>(true);
            ViewData["posts"] = posts;
            return View();
        }

        public ActionResult Post(string id)
        {
            loadCommonData();
            Post postIn = new Post();
            postIn.Url = id;
            ModelList<Post> posts = postIn.getBy<Post>(true);
            // An unknown Url leaves the list empty, so the action returns a 404 instead of failing
            // on posts[0].
            if (posts.Count == 0)
                return HttpNotFound();
            ViewData["post"] = posts[0];
            return View();
        }

        public ActionResult Category(string id)
        {
            loadCommonData();
            Category category = new Category();
            Post post = new Post();
            // An empty id attaches no category, so the call matches Index. Otherwise a one-element
            // Categories list carries only the Url.
            if (id != "")
            {
                category.Url = id;
                post.Categories = new ModelList<Category>();
                post.Categories.Add(category);
            }
            ModelList<Post> posts = post.getBy<Post>(true);
            ViewData["posts"] = posts;
            return View();
        }

        public ActionResult Tag(string id)
        {
            loadCommonData();
            Tag tag = new Tag();
            Post post = new Post();
            if (id != "")
            {
                tag.Url = id;
                post.Tags = new ModelList<Tag>();
                post.Tags.Add(tag);
            }
            ModelList<Post> posts = post.getBy<Post>(true);
            ViewData["posts"] = posts;
            return View();
        }

        /// <summary>
        /// Every action calls this first so its view can read ViewData "categories" and "tags".
        /// </summary>
        protected void loadCommonData()
        {
            Category category = new Category();
            Tag tag = new Tag();
            ModelList<Category> categories = category.getBy<Category>();
            ModelList<Tag> tags = tag.getBy<Tag>();
            ViewData["categories"] = categories;
            ViewData["tags"] = tags;
        }
    }
}
