/*
 * A shop cart model. It holds shipping details (name, address, zip code, city, region), all marked
 * Templatize, plus an unmarked Commentary and a read-only Trace.
 */
using System.Text;
using System.Data.SqlClient;
using TellaRa.Core.Orm;
using TellaRa.Core.Orm.Models;

namespace yShop.Model
{
    public class yshop_cart : TellaRa.Core.Orm.Model
    {
        //Clave primaria
        protected int id;

        //Comentarios
        protected string commentary;
        public string Commentary
        {
            get { return commentary; }
            set { commentary = value; }
        }

        //Ruta
        protected StringBuilder trace;
        /// <summary>
        /// Only a getter is exposed, so callers can't replace the builder.
        /// </summary>
        public StringBuilder Trace
        {
            get { return trace; }
        }

        //Nombre
        protected string name;
        [Templatize]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        
        //Direccion
        protected string address;
        [Templatize]
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        
        //Codigo Postal
        protected string zipcode;
        [Templatize]
        public string Zipcode
        {
            get { return zipcode; }
            set { zipcode = value; }
        }
        
        //Ciudad
        protected string city;
        [Templatize]
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        
        //Region
        protected string region;
        [Templatize]
        public string Region
        {
            get { return region; }
            set { region = value; }
        }
    }
}
