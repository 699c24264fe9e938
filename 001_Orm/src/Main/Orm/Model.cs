using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;

namespace TellaRa.Core.Orm
{
    // Base of every model: a table named as its class, a column per mapped property.
    // A model-typed property holds the other row's primary key; a ModelList of models
    // is the link table Owner_Property, with a column per side named after its class.
    public abstract class Model
    {
        public ModelList<T> getBy<T>() where T : Model
        {
            return getBy<T>(false);
        }

        // The rows of T's table matching the set properties of this instance;
        // with related, their related models are loaded one level deep
        public ModelList<T> getBy<T>(bool related) where T : Model
        {
            MySqlCommand comm = ConnectionFactory.createCommand();
            // This instance must be a T, because T's properties are read from it as the example.
            comm.CommandText = select(typeof(T), this, "*", comm);
            return (ModelList<T>)read(typeof(T), comm, related);
        }

        public string ToJson()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (PropertyInfo p in mapped(GetType()))
                values[p.Name] = p.GetValue(this, null);
            return new JavaScriptSerializer().Serialize(values);
        }

        protected static IEnumerable<PropertyInfo> mapped(Type type)
        {
            return type.GetProperties().Where(p => p.IsDefined(typeof(MappedAttribute), true));
        }

        protected static string key(Type type)
        {
            // First throws InvalidOperationException when no mapped property is a primary key.
            return mapped(type).First(p => p.IsDefined(typeof(PrimaryKeyAttribute), true)).Name;
        }

        protected static string q(string name)
        {
            // Names come only from types and properties, and their identifiers hold no backquote.
            return "`" + name + "`";
        }

        // The item type of a ModelList of models, else null
        protected static Type itemOf(Type type)
        {
            if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(ModelList<>))
                return null;
            Type item = type.GetGenericArguments()[0];
            return typeof(Model).IsAssignableFrom(item) ? item : null;
        }

        // SELECT column of type's table WHERE each set property of example matches
        protected static string select(Type type, object example, string column, MySqlCommand comm)
        {
            // "1=1" keeps the WHERE valid when nothing is set, so an empty example selects every
            // row.
            List<string> where = new List<string> { "1=1" };
            foreach (PropertyInfo p in mapped(type))
            {
                object value = p.GetValue(example, null);
                Type item = itemOf(p.PropertyType);
                // Nested key subquery. For example, Post{Author=User{Name="Ana"}} gives `Author`
                // IN (SELECT `Id` FROM `User` WHERE 1=1 AND `Name` = @p0).
                if (value is Model)
                    where.Add(q(p.Name) + " IN (" + select(p.PropertyType, value, q(key(p.PropertyType)), comm) + ")");
                else if (item != null && value != null)
                    foreach (object o in (IList)value)
                        where.Add(q(key(type)) + " IN (SELECT " + q(type.Name) + " FROM " + q(type.Name + "_" + p.Name)
                            + " WHERE " + q(item.Name) + " IN (" + select(item, o, q(key(item)), comm) + "))");
                else if (value != null && !(value is IList))
                    where.Add(q(p.Name) + " = " + param(comm, digest(p, value)));
            }
            return "SELECT " + column + " FROM " + q(type.Name) + " WHERE " + string.Join(" AND ", where);
        }

        protected static string param(MySqlCommand comm, object value)
        {
            // Named from the running count, @p0, @p1 and so on, so nested selects sharing comm
            // never reuse a name.
            string name = "@p" + comm.Parameters.Count;
            comm.Parameters.Add(name, ConnectionFactory.resolveType(value.GetType())).Value = value;
            return name;
        }

        // An [Encrypted] value is compared as its hex digest, as stored
        protected static object digest(PropertyInfo p, object value)
        {
            EncryptedAttribute e = (EncryptedAttribute)Attribute.GetCustomAttribute(p, typeof(EncryptedAttribute));
            if (e == null)
                return value;
            HashAlgorithm hash = e.Type == EncryptationType.MD5 ? (HashAlgorithm)MD5.Create() : SHA1.Create();
            byte[] bytes = hash.ComputeHash(Encoding.UTF8.GetBytes(value.ToString()));
            // Bytes 0A FF become "0A-FF" and then "0aff". This is lowercase hex, as MySQL's MD5()
            // and SHA1() return.
            return BitConverter.ToString(bytes).Replace("-", "").ToLower();
        }

        // Runs comm, closes its connection and makes a ModelList of type from the rows
        protected static IList read(Type type, MySqlCommand comm, bool related)
        {
            // Every row is read and the connection closed before models are built, so the queries
            // in linked start after this reader is done.
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            // Disposing the connection closes it; a command passed here is spent.
            using (comm.Connection)
            using (MySqlDataReader reader = comm.ExecuteReader())
                while (reader.Read())
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }
            IList list = (IList)Activator.CreateInstance(typeof(ModelList<>).MakeGenericType(type));
            foreach (Dictionary<string, object> row in rows)
            {
                object model = Activator.CreateInstance(type);
                foreach (PropertyInfo p in mapped(type))
                {
                    Type item = itemOf(p.PropertyType);
                    object value;
                    // A column missing from the row leaves the property at its default. List
                    // properties have no column and go on.
                    if (!row.TryGetValue(p.Name, out value) && item == null)
                        continue;
                    if (typeof(Model).IsAssignableFrom(p.PropertyType))
                        value = related && value != null ? linked(p.PropertyType, "@k", value).Cast<object>().FirstOrDefault() : null;
                    else if (item != null)
                        value = related ? linked(item, "SELECT " + q(item.Name) + " FROM " + q(type.Name + "_" + p.Name)
                            + " WHERE " + q(type.Name) + " = @k", row[key(type)]) : null;
                    else if (value != null)
                        value = Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                    p.SetValue(model, value, null);
                }
                list.Add(model);
            }
            return list;
        }

        // The rows of type whose primary key is among keys, a list in SQL with @k bound to value
        protected static IList linked(Type type, string keys, object value)
        {
            MySqlCommand comm = ConnectionFactory.createCommand();
            comm.CommandText = "SELECT * FROM " + q(type.Name) + " WHERE " + q(key(type)) + " IN (" + keys + ")";
            // @k is bound once; keys is either "@k" itself or a subquery using it.
            comm.Parameters.Add("@k", ConnectionFactory.resolveType(value.GetType())).Value = value;
            // False here stops loading one level deep.
            return read(type, comm, false);
        }
    }
}
