using System;
using System.Data;

namespace GalviDex.Base
{
    /// <summary>
    /// Names the table of a data-bound class, its key (KeyName; a compound key lists its columns
    /// separated by commas) and, as second argument, the auto-increment column that GetLastKey reads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class DBTableAttribute : Attribute
    {
        public DBTableAttribute(string tableName, string autoIncrementName = null)
        {
            TableName = tableName;
            AutoIncrementName = autoIncrementName;
        }

        public string TableName { get; set; }
        public string KeyName { get; set; }
        public string AutoIncrementName { get; set; }
    }

    /// <summary>
    /// Maps a property to a column (by default the property's name). Selectable = false leaves the
    /// column out of the selected fields; such a field stands for the key when no field is named
    /// like the key. DefaultValue is what a NULL in the column reads as.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public abstract class DBFieldAttribute : Attribute
    {
        protected DBFieldAttribute(string fieldName, DbType dbType, object defaultValue)
        {
            FieldName = fieldName;
            DbType = dbType;
            DefaultValue = defaultValue;
        }

        public string FieldName { get; private set; }
        public DbType DbType { get; private set; }
        public bool Selectable { get; set; } = true;
        public bool Copyable { get; set; } = true;
        public object DefaultValue { get; set; }
    }

    public class DBFieldLongAttribute : DBFieldAttribute
    {
        public DBFieldLongAttribute(string fieldName = null) : base(fieldName, DbType.Int64, 0L) { }
    }

    public class DBFieldIntAttribute : DBFieldAttribute
    {
        public DBFieldIntAttribute(string fieldName = null) : base(fieldName, DbType.Int32, 0) { }
    }

    public class DBFieldShortAttribute : DBFieldAttribute
    {
        public DBFieldShortAttribute(string fieldName = null) : base(fieldName, DbType.Int16, (short)0) { }
    }

    public class DBFieldFloatAttribute : DBFieldAttribute
    {
        public DBFieldFloatAttribute(string fieldName = null) : base(fieldName, DbType.Single, 0f) { }
    }

    public class DBFieldDoubleAttribute : DBFieldAttribute
    {
        public DBFieldDoubleAttribute(string fieldName = null) : base(fieldName, DbType.Double, 0d) { }
    }

    public class DBFieldBoolAttribute : DBFieldAttribute
    {
        public DBFieldBoolAttribute(string fieldName = null) : base(fieldName, DbType.Boolean, false) { }
    }

    public class DBFieldStringAttribute : DBFieldAttribute
    {
        public DBFieldStringAttribute(string fieldName = null) : base(fieldName, DbType.String, "") { }
    }

    public class DBFieldDateTimeAttribute : DBFieldAttribute
    {
        public DBFieldDateTimeAttribute(string fieldName = null) : base(fieldName, DbType.DateTime, null) { }
    }
}
