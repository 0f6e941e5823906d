// Stand-in for part of the Nolics.ORMapper.Base object-relational mapper, which can't be had: the
// mapping attributes and value converters that the project's entity classes are written with.
// Own code, worked out from those callers; values are stored in SQLite (see Nolics.ORMapper.Base.cs).
using System;
using System.Globalization;

namespace Nolics.ORMapper.Base
{
    /// <summary>Marks a class as an entity that the mapper stores.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataSourceAttribute : Attribute
    {
    }

    /// <summary>The table of an entity; without a TableName the table is named after the class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NObjectAttribute : Attribute
    {
        public string TableName { get; set; }
    }

    public enum NControlPropertyTypes { PrimaryKey, Filter, Display, Key, DropDown, BrowseControlColumn, LOCKED }

    /// <summary>Marks a key column, whatever its type; Ordinal gives its place in the key.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NControlPropertyAttribute : Attribute
    {
        public NControlPropertyAttribute(NControlPropertyTypes type)
        {
            Type = type;
        }

        public NControlPropertyTypes Type { get; }
        public int Ordinal { get; set; }
    }

    public enum ConstraintModes { None, Default, Regular, Restrict }

    /// <summary>
    /// A link to another entity through the columns of LinkFields, in the order of the target's key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LinkToAttribute : Attribute
    {
        public string LinkFields { get; set; }
        public bool Indexed { get; set; }
        public ConstraintModes Constraint { get; set; }

        /// <summary>
        /// Whether the link's targets came with the same load. This mapper loads one table a query,
        /// so a link is always resolved on its own, when it is read.
        /// </summary>
        public static bool LoadedInGroup(GroupLoader loader, string linkProperty)
        {
            return false;
        }

        /// <summary>Reading the link resolved it already; nothing is left to do.</summary>
        public static void PreloadLink(object target)
        {
        }
    }

    /// <summary>A list of the children whose ChildLinkProperty points at this entity.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RelationToAttribute : Attribute
    {
        public string ChildLinkProperty { get; set; }
        public bool Transient { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class StringValueAttribute : Attribute
    {
        public int Length { get; set; }
    }

    /// <summary>Guids are stored as text.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GuidValueAttribute : Attribute
    {
        public bool AutoGenGUID { get; set; }

        public static object ValueToDS(Guid value)
        {
            return value.ToString();
        }

        public static Guid ValueFromDS(object value)
        {
            return value == null ? Guid.Empty : Guid.Parse((string)value);
        }
    }

    /// <summary>Booleans are stored as 0 or 1.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BooleanValueAttribute : Attribute
    {
        public static object SaveAsBool(bool value)
        {
            return value ? 1L : 0L;
        }

        public static bool ValueFromDS(object value)
        {
            return value != null && Convert.ToInt64(value) != 0;
        }
    }

    /// <summary>Dates are stored as sortable text, as they are given.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DateValueAttribute : Attribute
    {
        const string Format = "yyyy-MM-dd HH:mm:ss.fffffff";

        public static object ValueToDS(DateTime value)
        {
            return value.ToString(Format, CultureInfo.InvariantCulture);
        }

        public static DateTime ValueFromDS(object value)
        {
            return value == null ? DateTime.MinValue : DateTime.ParseExact((string)value, Format, CultureInfo.InvariantCulture);
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IntegerValueAttribute : Attribute
    {
        public static object ValueToDS(int value)
        {
            return value;
        }

        public static int ValueFromDS(object value)
        {
            return value == null ? 0 : Convert.ToInt32(value);
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class LongValueAttribute : Attribute
    {
        public static object ValueToDS(long value)
        {
            return value;
        }

        public static long ValueFromDS(object value)
        {
            return value == null ? 0 : Convert.ToInt64(value);
        }
    }

    /// <summary>A string value longer than its column allows.</summary>
    public class LengthException : Exception
    {
        public LengthException(string property, int length)
            : base(property + " is longer than " + length + " characters.")
        {
        }
    }
}
