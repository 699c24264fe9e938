/*
 * Integration tests against a live MySQL database. Each test seeds rows with raw SQL marked by a
 * fresh random url, then calls a blog controller action or getBy and checks the result. Rows are
 * never deleted, so tests pick their rows by url rather than counting tables.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using Invoices.Models;
using MySql.Data.MySqlClient;
using TellaRa.Core.Mvc;
using TellaRa.Core.Orm;
using TellaRa.Core.Tests.Web.Controllers;
using TellaRa.Core.Tests.Web.Models;
using TellaRa.Core.Tests.Web.Models.Blog;
using Xunit;

namespace TellaRa.Core.Tests
{
    // Against the database that the README's test command prepares
    public class SiteTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the static connection string is set before
        /// every test's first query.
        /// </summary>
        public SiteTests()
        {
            MvcApplication.ConnectionString = "server=localhost;database=tellara;uid=tellara;pwd=tellara";
        }

        // Runs SQL on the database and gives the last id it inserted
        static long sql(string text)
        {
            // Opens and disposes its own connection per call; LastInsertedId gives the id of the
            // inserted row.
            using (MySqlConnection conn = new MySqlConnection(MvcApplication.ConnectionString))
            {
                conn.Open();
                MySqlCommand comm = new MySqlCommand(text, conn);
                comm.ExecuteNonQuery();
                return comm.LastInsertedId;
            }
        }

        // Puts in a post by a new author with a category and a tag, all with a new url, and gives the url
        static string putPost()
        {
            // One url shared by the post, category and tag lets each check tie back to this call.
            string url = Guid.NewGuid().ToString("N");
            // Each new id feeds the next insert; the link rows have no column list, so their
            // tables must put the post column first.
            long user = sql("INSERT INTO `User` (Name) VALUES ('Ana')");
            long post = sql($"INSERT INTO Post (Title, Author, Content, Url) VALUES ('Hi', {user}, 'Text', '{url}')");
            long category = sql($"INSERT INTO Category (Name, Url) VALUES ('News', '{url}')");
            long tag = sql($"INSERT INTO Tag (Name, Url) VALUES ('Mono', '{url}')");
            sql($"INSERT INTO Post_Categories VALUES ({post}, {category}); INSERT INTO Post_Tags VALUES ({post}, {tag})");
            return url;
        }

        /// <summary>
        /// Only holds for a post read with related models, since Author, Categories and Tags stay
        /// null otherwise.
        /// </summary>
        static void assertLoaded(Post post, string url)
        {
            Assert.Equal(new[] { url, "Hi", "Text", "Ana" }, new[] { post.Url, post.Title, post.Content, post.Author.Name });
            Assert.Equal(url, post.Categories.Single().Url);
            Assert.Equal(url, post.Tags.Single().Url);
        }

        static ModelList<Post> posts(ActionResult result)
        {
            return (ModelList<Post>)((ViewResult)result).ViewData["posts"];
        }

        [Fact]
        public void BlogIndexShowsEveryPostWithTheCategoriesAndTags()
        {
            string url = putPost();
            ViewResult result = (ViewResult)new BlogController().Index();
            // Found by url, since earlier runs leave other posts in the table.
            assertLoaded(posts(result).Single(p => p.Url == url), url);
            Assert.Contains((ModelList<Category>)result.ViewData["categories"], c => c.Url == url);
            Assert.Contains((ModelList<Tag>)result.ViewData["tags"], t => t.Url == url);
        }

        [Fact]
        public void BlogPostShowsThePostOfTheUrl()
        {
            string url = putPost();
            // A second post makes the lookup by url meaningful; an unknown url must give a 404
            // result.
            putPost();
            assertLoaded((Post)((ViewResult)new BlogController().Post(url)).ViewData["post"], url);
            Assert.IsType<HttpNotFoundResult>(new BlogController().Post(Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void BlogCategoryShowsItsPostsOrEveryPost()
        {
            string url = putPost();
            putPost();
            // Single shows the filter drops the other post; an empty name is expected to list
            // every post, so at least the two seeded here.
            assertLoaded(posts(new BlogController().Category(url)).Single(), url);
            Assert.True(posts(new BlogController().Category("")).Count >= 2);
        }

        [Fact]
        public void BlogTagShowsItsPosts()
        {
            string url = putPost();
            putPost();
            assertLoaded(posts(new BlogController().Tag(url)).Single(), url);
        }

        [Fact]
        public void SerializerWritesTheMappedProperties()
        {
            // The exact string fixes which mapped properties appear, their order and their values.
            Assert.Equal("{\"Id\":1,\"Name\":\"Test name\",\"Price\":4.3,\"Has\":false}", new SerializerController().Index());
        }

        [Fact]
        public void ContactGivesNamePhoneAndEmail()
        {
            Contact contact = new Contact { Name = "Ana", Surname = "Ruiz", Email = "ana@example.org" };
            // No phones are set yet, so getPhone is expected to give an empty string rather than
            // throw.
            Assert.Equal("", contact.getPhone());
            contact.Phones = new ModelList<Phone> { new Phone { Number = "555 0100" } };
            Assert.Equal(new[] { "Ana Ruiz", "555 0100", "ana@example.org" },
                new[] { contact.getName(), contact.getPhone(), contact.getEmail() });
        }

        [Fact]
        public void EncryptedPropertiesMatchTheStoredDigest()
        {
            string name = Guid.NewGuid().ToString("N");
            // MySQL stores lowercase hex digests of key, which digest must reproduce from the
            // UTF-8 text for these rows to match.
            sql($"INSERT INTO TestModel (Name, PasswordMd5, PasswordSha1) VALUES ('{name}', MD5('key'), SHA1('key'))");
            Assert.Single(new TestModel { Name = name, PasswordMd5 = "key" }.getBy<TestModel>());
            Assert.Single(new TestModel { Name = name, PasswordSha1 = "key" }.getBy<TestModel>());
            // Another password hashes differently, so no row matches even though Name does.
            Assert.Empty(new TestModel { Name = name, PasswordMd5 = "other" }.getBy<TestModel>());
        }

        [Fact]
        public void RelatedModelsStayNullWithoutTrue()
        {
            string url = putPost();
            // getBy without an argument passes related false, so read leaves model and list
            // properties null.
            Post post = new Post { Url = url }.getBy<Post>().Single();
            Assert.Equal("Hi", post.Title);
            Assert.Null(post.Author);
            Assert.Null(post.Categories);
            Assert.Null(post.Tags);
        }
    }
}
