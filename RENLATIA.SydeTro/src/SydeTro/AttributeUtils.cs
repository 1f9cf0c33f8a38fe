using System;
using System.ComponentModel;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Reads the attributes written on enum members.
    /// </summary>
    public static class AttributeUtils
    {
        /// <summary>
        /// The Description text of the enum member that is exactly value; null when the member has
        /// none or value names no single member.
        /// </summary>
        public static string GetDescriptionAttributeValue(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr?.Description;
        }
    }
}
