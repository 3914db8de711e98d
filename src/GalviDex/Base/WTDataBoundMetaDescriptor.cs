using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace GalviDex.Base
{
    /// <summary>
    /// The columns of a data-bound class, read from its [DBField*] properties: one WTDataBoundField
    /// per column; the key fields are those named in the key. A key without a field of its name is
    /// held by the class's non-selectable field (WTEntity.Nr).
    /// </summary>
    public class WTDataBoundMetaDescriptor
    {
        public WTDataBoundMetaDescriptor(Type type, string[] keyNames)
        {
            Fields = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => new WTDataBoundField(p, (DBFieldAttribute)Attribute.GetCustomAttribute(p, typeof(DBFieldAttribute), true)))
                .Where(f => f.Attribute != null).ToList();
            foreach (string keyName in keyNames)
            {
                WTDataBoundField key = Fields.FirstOrDefault(f => string.Equals(f.Name, keyName, StringComparison.OrdinalIgnoreCase))
                    ?? Fields.FirstOrDefault(f => !f.Attribute.Selectable && !f.IsKey);
                if (key == null)
                    throw new WTDataBoundException(string.Format("{0} has no field for its key {1}.", type.Name, keyName));
                key.Name = keyName;
                key.IsKey = true;
            }
        }

        public List<WTDataBoundField> Fields { get; private set; }

        public IEnumerable<WTDataBoundField> KeyFields
        {
            get { return Fields.Where(f => f.IsKey); }
        }

        public static string FieldNameToParamName(string fieldName)
        {
            return "@" + fieldName;
        }

        /// <summary>
        /// The column names, each with the prefix (e.g. "Parts."), separated by commas; the key and
        /// the non-selectable columns only when asked for.
        /// </summary>
        public string GetFieldsAsString(string prefix, bool includeKey, bool includeNotSelectable)
        {
            return string.Join(", ", Fields
                .Where(f => f.IsKey ? includeKey : (includeNotSelectable || f.Attribute.Selectable))
                .Select(f => prefix + f.Name));
        }
    }

    /// <summary>
    /// One column of a data-bound class and the property that holds it.
    /// </summary>
    public class WTDataBoundField
    {
        public WTDataBoundField(PropertyInfo property, DBFieldAttribute attribute)
        {
            Property = property;
            Attribute = attribute;
            Name = attribute == null ? null : attribute.FieldName ?? property.Name;
        }

        public string Name { get; set; }
        public bool IsKey { get; set; }
        public PropertyInfo Property { get; private set; }
        public DBFieldAttribute Attribute { get; private set; }

        public object GetValue(object entity)
        {
            return Property.GetValue(entity) ?? DBNull.Value;
        }

        /// <summary>
        /// Sets the property from a column value; NULL gives the field's DefaultValue, or the
        /// property type's default where that cannot hold it.
        /// </summary>
        public void SetValue(object entity, object value)
        {
            if (value == null || value is DBNull)
                value = Attribute.DefaultValue;
            Type type = Nullable.GetUnderlyingType(Property.PropertyType) ?? Property.PropertyType;
            if (value == null)
                Property.SetValue(entity, type == Property.PropertyType && type.IsValueType ? Activator.CreateInstance(type) : null);
            else
                Property.SetValue(entity, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
        }
    }
}
