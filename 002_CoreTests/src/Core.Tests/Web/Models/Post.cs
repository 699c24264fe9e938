/*
 * The blog post entity read by BlogController. It holds a title, author, content, Categories and
 * Tags lists, and a Url.
 */
using System;
using TellaRa.Core.Orm;
using TellaRa.Core.Orm.Models;

namespace TellaRa.Core.Tests.Web.Models.Blog
{
    public class Post : Model
    {
        protected int? id;
        [PrimaryKey(true)]
        public int? Id
        {
            get { return id; }
            set { id = value; }
        }

        //Title
        protected string title;
        [Index]
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        protected User author;
        [Templatize]
        public User Author
        {
            get { return author; }
            set { author = value; }
        }

        protected string content;
        [Templatize]
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        //Categories
        protected ModelList<Category> categories;
        [Templatize]
        public ModelList<Category> Categories
        {
            get { return categories; }
            set { categories = value; }
        }
        
        //Tags
        protected ModelList<Tag> tags;
        [Templatize]
        public ModelList<Tag> Tags
        {
            get { return tags; }
            set { tags = value; }
        }
        
        //Url
        protected string url;
        /// <summary>
        /// Url alone takes Index(true), while Title uses plain Index. The Post action looks posts
        /// up by this value.
        /// </summary>
        [Index(true)]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
    }
}
