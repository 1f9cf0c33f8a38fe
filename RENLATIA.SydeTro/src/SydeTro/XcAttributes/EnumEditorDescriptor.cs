using System;
using System.Collections;
using System.Windows;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// 枚举类型展示方式：下拉展示or内置展示
    /// </summary>
    public class EnumEditorDescriptor : EditorDescriptor
    {
        /// <summary>
        /// 编辑器展示类型：下拉展示or内置展示
        /// </summary>
        public enum EditorType
        {
            /// <summary>
            /// DropDown is 0, so it is the default when Type is not set.
            /// </summary>
            DropDown = 0,
            InLine = 1
        }
        /// <summary>
        /// 编辑器展示类型：下拉展示or内置展示
        /// </summary>
        public EditorType Type { get; set; }

        /// <summary>
        /// 显示名称
        /// </summary>
        private IList _DisplayNames;

        /// <summary>
        /// 枚举类型展示方式：下拉展示or内置展示
        /// </summary>
        public IList DisplayNames
        {
            get { return _DisplayNames; }
            set { _DisplayNames = value; }
        }

        /// <summary>
        /// 字符串分割符
        /// </summary>
        public string SeparatorToken { get; set; }

        /// <summary>
        /// 隐藏值
        /// </summary>
        public object IgnoredValues { get; set; }

        /// <summary>
        /// 是否排序
        /// </summary>
        public bool Sort { get; set; }

        /// <summary>
        /// 没有指定枚举的名称
        /// </summary>
        public EnumEditorDescriptor()
            : base()
        {
        }

        /// <summary>
        /// 指定枚举的名称
        /// </summary>
        /// <param name="displayNames"></param>
        public EnumEditorDescriptor(params string[] displayNames)
            : this()
        {
            // A null array leaves DisplayNames null rather than empty.
            if (displayNames != null)
                _DisplayNames = new ArrayList(displayNames);
        }

        /// <summary>
        /// 按照GridControl显示
        /// </summary>
        /// <param name="enableInCellEditing">是否可以编辑</param>
        /// <param name="type">属性按照设置的类型</param>
        /// <param name="displayNames">属性的名称</param>
        public EnumEditorDescriptor(bool enableInCellEditing, EditorType type, params string[] displayNames)
            : this(displayNames)
        {
            // Runs after the display names are stored by the chained constructor, then overrides
            // editability and layout.
            this.EnableInCellEditing = enableInCellEditing;
            this.Type = type;
        }
    }
}
