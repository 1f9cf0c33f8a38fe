/*
 * Turns an enum value into display text by reading the Description attribute on the field of the
 * same name.
 */
using System;
using System.ComponentModel;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 枚举的显示文字
    /// </summary>
    public static class OtherExtension
    {
        /// <summary>
        /// 枚举项的 Description 文字；没有时为枚举项的名称
        /// </summary>
        public static string GetDescription(Enum value)
        {
            // A value that names no single member, such as a bare number, finds no field and falls
            // back to its ToString text.
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr != null ? attr.Description : value.ToString();
        }
    }
}
