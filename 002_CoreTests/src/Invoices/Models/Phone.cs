/*
 * Maps table Phone with a plain Number column, compared as is by getBy.
 */
using TellaRa.Core.Orm;

namespace Invoices.Models
{
    public class Phone : Model
    {
        protected string number;
        [Templatize]
        public string Number
        {
            get { return number; }
            set { number = value; }
        }
    }
}
