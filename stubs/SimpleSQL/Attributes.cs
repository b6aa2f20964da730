// Stands in for SimpleSQL's column attributes. Ignore and MaxLength hand on to sqlite-net's own;
// the key comes from SimpleSQLManager's mapping flags; the others only mark the columns.
using System;

namespace SimpleSQL
{
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AutoIncrementAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DefaultAttribute : Attribute
    {
        public DefaultAttribute(object value)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class MaxLengthAttribute : SQLite.MaxLengthAttribute
    {
        public MaxLengthAttribute(int length) : base(length)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : SQLite.IgnoreAttribute
    {
    }
}
