/*
 * Marks a section property with one or more display names, a column position, a match flag and a
 * value mode. Every constructor chains into the (index, isMatch, names) one, which stores the
 * values and passes the first name, or an empty string when none is given, to the base display
 * name. Index defaults to -1 and IsMatch to true.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// One per property; PropertyName returns the inherited DisplayName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class SectionPropertyAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public SectionPropertyAttribute(params string[] names)
            : this(-1, true, names)
        {
        }

        public SectionPropertyAttribute(int index, params string[] names)
            : this(index, true, names)
        {
        }

        public SectionPropertyAttribute(PropertyMode mode, bool isMatch, params string[] names)
            : this(-1, isMatch, names)
        {
            // Mode is set only here, after the chained constructor has run; the other constructors
            // leave it at its default value.
            Mode = mode;
        }

        /// <summary>
        /// Example: [SectionPropertyAttribute(1, "厚度")] gives Index 1, IsMatch true and display
        /// name "厚度".
        /// </summary>
        public SectionPropertyAttribute(int index, bool isMatch, params string[] names)
            : base(names.Length > 0 ? names[0] : "")
        {
            Index = index;
            IsMatch = isMatch;
            PropertyNames = names;
        }

        public string PropertyName
        {
            get { return base.DisplayName; }
        }

        /// <summary>
        /// 名称列表
        /// </summary>
        public string[] PropertyNames { get; private set; }

        /// <summary>
        /// 截面类型表中的列位置
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// 获取或设置匹配标志
        /// </summary>
        public bool IsMatch { get; set; }

        /// <summary>
        /// 取值类型
        /// </summary>
        public PropertyMode Mode { get; private set; }
    }
}
