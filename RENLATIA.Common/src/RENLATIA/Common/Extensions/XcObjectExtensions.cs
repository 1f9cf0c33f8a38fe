using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Common.Extensions
{
    /// <summary>
    /// Checks on values that may be missing.
    /// </summary>
    public static class XcObjectExtensions
    {
        /// <summary>
        /// True when the value is set: not null, and for a text not empty.
        /// </summary>
        public static bool IsNotEmpty(this object value)
        {
            return value != null && !(value is string text && text.Length == 0);
        }

        /// <summary>
        /// True when the sequence holds no item.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> items)
        {
            return !items.Any();
        }

        /// <summary>
        /// A copy that shares nothing with the value, made by a JSON round trip.
        /// </summary>
        public static T DeepClone<T>(this T value)
        {
            return value.SerializeToJson().DeserializeJson<T>();
        }

        /// <summary>
        /// The value as a T (a plain cast).
        /// </summary>
        public static T Cast<T>(this object value)
        {
            return (T)value;
        }
    }
}
