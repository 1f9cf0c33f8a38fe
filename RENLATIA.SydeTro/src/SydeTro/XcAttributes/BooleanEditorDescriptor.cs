/*
 * Editor settings for a boolean property, added to the base EditorDescriptor settings: whether it
 * shows as an in-line check box or a drop-down, and the texts shown for true and for false.
 */
using System;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// ViewModel中布尔类型属性Combox、CheckBox切换
    /// </summary>
    public class BooleanEditorDescriptor : EditorDescriptor
    {
        private string _DisplayNameFalse;
        private string _DisplayNameTrue;

        /// <summary>
        /// 编辑器类型：1.通过CheckBox编辑属性值 2.通过ComboBox下拉
        /// </summary>
        public enum EditorType
        {
            /// <summary>
            /// InLineCheckBox is 0, so a descriptor whose Type is never set uses the check box.
            /// </summary>
            InLineCheckBox = 0,
            DropDown = 1
        }

        /// <summary>
        /// 编辑器类型：1.通过CheckBox编辑属性值 2.通过ComboBox下拉
        /// </summary>
        public EditorType Type { get; set; }

        /// <summary>
        /// 布尔类型属性为真时显示名称
        /// </summary>
        public string DisplayNameTrue { get { return _DisplayNameTrue; } set { _DisplayNameTrue = value; } }
        /// <summary>
        /// 布尔类型属性为假显示名称
        /// </summary>
        public string DisplayNameFalse { get { return _DisplayNameFalse; } set { _DisplayNameFalse = value; } }

    }
}
