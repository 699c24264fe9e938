/*
 * Contacts and businesses for invoicing. Both are ORM models with a primary key, Templatize-marked
 * detail fields and an indexed UserId. Contact also implements IContactable. Its get methods
 * reduce the contact to one name, one phone and one email.
 */
using System;
using TellaRa.Core.Orm;
using TellaRa.Core.Orm.Models;

namespace Invoices.Models
{
    public class Business : Model
    {
        /// <summary>
        /// The key here is a plain int, while Contact's key is an int?.
        /// </summary>
        protected int id;
        [PrimaryKey(true)]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        protected string number;
        [Templatize]
        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        protected string name;
        [Templatize]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        protected int userId;
        [Index]
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }
    }

    public class Contact : Model, IContactable
    {
        protected int? id;
        [PrimaryKey(true)]
        public int? Id
        {
            get { return id; }
            set { id = value; }
        }

        protected string number;
        [Templatize]
        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        protected string name;
        [Templatize]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        protected string surname;
        [Templatize]
        public string Surname
        {
            get { return surname; }
            set { surname = value; }
        }

        protected string email;
        [Templatize]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        protected ModelList<Phone> phones;
        [Templatize]
        public ModelList<Phone> Phones
        {
            get { return phones; }
            set { phones = value; }
        }

        protected int? userId;
        [Index]
        public int? UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        #region IContactable Members

        public string getName()
        {
            // C# concatenation treats null as empty. A null name with surname "Ruiz" gives "
            // Ruiz", and both null give a single space.
            return name + " " + surname;
        }

        public string getPhone()
        {
            // Only the first phone in the list is used. A null or empty list returns "" instead of
            // null.
            if (phones != null && phones.Count > 0)
                return phones[0].Number;
            else
                return "";
        }

        public string getEmail()
        {
            // Returns the field as stored, so this can be null, unlike getPhone.
            return email;
        }

        #endregion
    }
}
