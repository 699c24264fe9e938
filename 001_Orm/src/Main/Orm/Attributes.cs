using System;

namespace TellaRa.Core.Orm
{
    public enum EncryptationType { MD5, SHA1 }

    // A property is mapped to a column when it carries one of the attributes below
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class MappedAttribute : Attribute
    {
    }

    // Primary key, auto-incremented when true
    public class PrimaryKeyAttribute : MappedAttribute
    {
        protected bool autoIncrement;
        /// <summary>
        /// Model.key takes the first mapped property with this attribute as the table's key. A
        /// model without one throws when its key is needed.
        /// </summary>
        public PrimaryKeyAttribute(bool autoIncrement) { this.autoIncrement = autoIncrement; }
    }

    // Indexed column, unique when true
    public class IndexAttribute : MappedAttribute
    {
        protected bool unique;
        public IndexAttribute() { }
        public IndexAttribute(bool unique) { this.unique = unique; }
    }

    // Plain column
    public class TemplatizeAttribute : MappedAttribute
    {
    }

    // Column holding the hex digest of the value
    public class EncryptedAttribute : MappedAttribute
    {
        protected EncryptationType type;
        public EncryptedAttribute(EncryptationType type) { this.type = type; }
        /// <summary>
        /// Model.digest picks MD5 or SHA1 from this to compare a value with its stored hex digest.
        /// </summary>
        public EncryptationType Type
        {
            get { return type; }
        }
    }
}
