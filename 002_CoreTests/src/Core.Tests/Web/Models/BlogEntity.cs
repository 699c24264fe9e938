/*
 * Defines the blog's grouping entities. Category and Tag both inherit Id, Name and Url from
 * Archivable. Category adds a Description.
 */
using System;
using TellaRa.Core.Orm;

namespace TellaRa.Core.Tests.Web.Models.Blog
{
    public class Category : Archivable
    {
        protected string description;
        [Templatize]
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
    
    /// <summary>
    /// Shared base for Category and Tag. BlogController sets Url on these to pick posts by category
    /// or tag.
    /// </summary>
    public class Archivable : Model
    {

       //Clave primaria
        protected int? id;
        /// <summary>
        /// The nullable key lets a new entity have no Id yet.
        /// </summary>
        [PrimaryKey(true)]
        public int? Id
        {
            get { return id; }
            set { id = value; }
        }

        //Name
        protected string name;
        [Index]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        //Url
        protected string url;
        [Index]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }
    }

    public class Tag : Archivable 
    {

    }
}
