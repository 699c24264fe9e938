/*
 * A test model that covers different ORM property kinds: a nullable key, a string, a list of ints,
 * a list of models, a nested Address and two Encrypted fields.
 */
using TellaRa.Core.Orm;
using TellaRa.Core.Orm.Models;

namespace TellaRa.Core.Tests.Web.Models
{
    public class TestModel : Model
    {
        protected int? id;
        [PrimaryKey(true)]
        public int? Id
        {
            get { return id; }
            set { id = value; }
        }

        protected string name;
        [Templatize]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// A list of a primitive type, next to UserList, which holds model objects.
        /// </summary>
        protected ModelList<int> intList;
        [Templatize]
        public ModelList<int> IntList
        {
            get { return intList; }
            set { intList = value; }
        }

        protected ModelList<User> userList;
        [Templatize]
        public ModelList<User> UserList
        {
            get { return userList; }
            set { userList = value; }
        }
        
        protected Address address;
        [Templatize]
        public Address Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// The two password properties differ only in the hash named by their Encrypted attribute:
        /// MD5 here, SHA1 below.
        /// </summary>
        protected string passwordMd5;
        [Encrypted(EncryptationType.MD5)]
        public string PasswordMd5
        {
            get { return passwordMd5; }
            set { passwordMd5 = value; }
        }

        protected string passwordSha1;
        [Encrypted(EncryptationType.SHA1)]
        public string PasswordSha1
        {
            get { return passwordSha1; }
            set { passwordSha1 = value; }
        }
    }
}
