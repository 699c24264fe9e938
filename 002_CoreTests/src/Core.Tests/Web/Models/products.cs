/*
 * A shop product model. Its key, name, descriptions, price and photo path are marked with ORM
 * attributes, while Amount is not.
 */
using System.Data.SqlClient;
using TellaRa.Core.Orm;
using TellaRa.Core.Orm.Models;

namespace yShop.Model
{
    public class yshop_products : TellaRa.Core.Orm.Model
    {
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

        //ShortDescription
        protected string shortDescription;
        [Templatize]
        public string ShortDescription
        {
            get { return shortDescription; }
            set { shortDescription = value; }
        }

        //LongDescription
        protected string longDescription;
        [Templatize]
        public string LongDescription
        {
            get { return longDescription; }
            set { longDescription = value; }
        }

        //Precio
        protected decimal price;
        [Templatize]
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        
        //HomePhoto
        protected string homePhoto;
        [Templatize]
        public string HomePhoto
        {
            get { return homePhoto; }
            set { homePhoto = value; }
        }

        //Cantidad
        protected int amount;
        public int Amount
        {
            get { return amount; }
            set { amount = value; }
        }
    }
}
