/*
 * Attribute that marks a section class with its type name, an index in the type table and optional
 * aliases; the type name also serves as its display name. Only one may be put on a class.
 */
using System;

namespace RENLATIA.SydeTro.Section
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class SectionTypeAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// Index -1 is used when none is given.
        /// </summary>
        public SectionTypeAttribute(string typeName)
            : this(-1, typeName)
        {
        }

        /// <summary>
        /// Same as the three-argument form with the arguments in the other order and no aliases.
        /// </summary>
        public SectionTypeAttribute(string typeName, int index)
            : this(index, typeName)
        {
        }

        /// <summary>
        /// When no aliases are passed, Alias is an empty array rather than null.
        /// </summary>
        public SectionTypeAttribute(int index, string typeName, params string[] alias)
            : base(typeName)
        {
            Index = index;
            TypeName = typeName;
            Alias = alias;
        }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; private set; }

        /// <summary>
        /// 别名
        /// </summary>
        public string[] Alias { get; private set; }

        /// <summary>
        /// 类型表中的序号
        /// </summary>
        public int Index { get; set; }
    }
}
