using System;
using System.Linq;

namespace RENLATIA.Common.Extensions
{
    /// <summary>
    /// Text and attribute helpers.
    /// </summary>
    public static class XcStringExtensions
    {
        /// <summary>
        /// True when both texts are the same, ignoring case.
        /// </summary>
        public static bool EqualsIgnoreCase(this string text, string other)
        {
            return string.Equals(text, other, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A value read from the attribute of type TAttribute on an enum member, e.g. its
        /// description; the default when the member has none.
        /// </summary>
        public static TValue GetAttributeValue<TAttribute, TValue>(this System.Enum value, Func<TAttribute, TValue> read)
            where TAttribute : Attribute
        {
            var member = value.GetType().GetField(value.ToString());
            var attribute = member?.GetCustomAttributes(typeof(TAttribute), false).OfType<TAttribute>().FirstOrDefault();
            return attribute == null ? default(TValue) : read(attribute);
        }
    }
}
