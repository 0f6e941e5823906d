// Stand-in for the host's custom value type, which is not in this repository: a mapper value converter
// that keeps dates in UTC in the database and gives them back in local time.
using System;
using Nolics.ORMapper.Base;

namespace Telerik.DataAccess.CustomTypes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class UtcDateTimeValueAttribute : Attribute
    {
        public static object ValueToDS(DateTime value)
        {
            return DateValueAttribute.ValueToDS(value.ToUniversalTime());
        }

        public static DateTime ValueFromDS(object value)
        {
            return DateTime.SpecifyKind(DateValueAttribute.ValueFromDS(value), DateTimeKind.Utc).ToLocalTime();
        }
    }
}
