/*
 * A model with fixed values used to test JSON serialization. SerializerController builds it and
 * returns its ToJson output.
 */
using TellaRa.Core.Orm;
using TellaRa.Core.Orm.Models;

namespace TellaRa.Core.Tests.Web.Models
{
    public class JsonTestModel : Model
    {
        /// <summary>
        /// Fixed values keep the output the same on every request: Id 1, "Test name", 4.3. Has
        /// keeps its default of false.
        /// </summary>
        public JsonTestModel()
        {
            id = 1;
            name = "Test name";
            price = 4.3;
        }

        //Clave primaria
        protected int id;
        [PrimaryKey(true)]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        //Nombre
        protected string name;
        [Templatize]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        //Precio
        protected double price;
        [Templatize]
        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        //Ignore
        protected bool ignore;
        public bool Ignore
        {
            get { return ignore; }
            set { ignore = value; }
        }

        //Has
        protected bool has;
        [Templatize]
        public bool Has
        {
            get { return has; }
            set { has = value; }
        }

    }
}
