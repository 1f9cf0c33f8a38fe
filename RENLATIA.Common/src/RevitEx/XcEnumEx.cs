/*
 * Gives display text for enum values, read from their Description attributes.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// 枚举扩展
    /// </summary>
    public static class XcEnumEx
    {
        /// <summary>
        /// 枚举值的 Description 特性文字，没有时为枚举名
        /// </summary>
        public static string Description(this System.Enum value)
        {
            // Combined flag values and undefined numbers have no matching field, so field is null
            // and the name text is returned.
            FieldInfo field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? value.ToString();
        }
    }
}
