/*
 * Maps table User: nullable auto-incremented key Id and indexed Name; null properties are skipped
 * when getBy matches rows.
 */
namespace TellaRa.Core.Orm.Models
{
    public class User : Model
    {
        protected int? id;
        [PrimaryKey(true)]
        public int? Id
        {
            get { return id; }
            set { id = value; }
        }

        protected string name;
        [Index]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
