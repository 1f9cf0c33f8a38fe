/*
 * The base attribute for a view-model property's editor settings: in-cell editing, commit on
 * change, an in-cell text box, the text for an unset value, a display path, a string format, and
 * auto-complete options with their list. Every member is a plain stored value with no checks; the
 * class only holds what a property grid reads. The other descriptor classes in this namespace
 * derive from it and add settings for their own kind of editor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// 在本地化显示，按照属性的定义顺序进行排列.首先属性类型总是跟随显示模式定义，显示模式可以有一个稳定的值
    /// </summary>
    public class EditorDescriptor : Attribute
    {
        #region Member Variables

        /// <summary>
        /// Unset fields keep the CLR defaults, false for the flags and null for the strings and the
        /// list; only EnableInCellEditing gets a value from a constructor.
        /// </summary>
        private bool _EnableInCellEditing;
        private string _NullValueDisplayString;
        private string _DisplayMemberPath;
        private bool _AlwaysShowInCellTextBox;
        private bool _CommitOnValueChanged;
        private string _StringFormat;
        private AutoCompleteOptions _AutoComplete;
        private IList _AutoCompleteList;

        #endregion Member Variables

        /// <summary>
        ///    ViewModel属性字段布尔值指示是否可以在单元格编辑属性值
        /// </summary>
        public bool EnableInCellEditing
        {
            get
            {
                return this._EnableInCellEditing;
            }
            set
            {
                this._EnableInCellEditing = value;
            }
        }

        /// <summary>
        /// 属性值改变是否提交至后台数据
        /// </summary>
        public bool CommitOnValueChanged
        {
            get { return _CommitOnValueChanged; }
            set { _CommitOnValueChanged = value; }
        }

        /// <summary>
        /// 是否总是在单元格内部显示
        /// </summary>
        public bool AlwaysShowInCellTextBox
        {
            get { return _AlwaysShowInCellTextBox; }
            set { _AlwaysShowInCellTextBox = value; }
        }

        /// <summary>
        /// 未赋值条件下单元格显示名字
        /// </summary>
        public string NullValueDisplayString
        {
            get { return _NullValueDisplayString; }
            set { _NullValueDisplayString = value; }
        }

        /// <summary>
        /// 获取或设置显示路径的值，将在编辑框显示的只读文本属性
        /// </summary>
        public string DisplayMemberPath
        {
            get { return _DisplayMemberPath; }
            set { _DisplayMemberPath = value; }
        }

        /// <summary>
        /// 设置或获取字符串格式
        /// </summary>
        public string StringFormat
        {
            get { return _StringFormat; }
            set { _StringFormat = value; }
        }

        public AutoCompleteOptions AutoComplete
        {
            get
            {
                return _AutoComplete;
            }
            set
            {
                _AutoComplete = value;
            }
        }

        /// <summary>
        /// Virtual, so a subclass may supply the list in its own way instead of through this stored
        /// field.
        /// </summary>
        public virtual IList AutoCompleteList
        {
            get
            {
                return _AutoCompleteList;
            }
            set
            {
                _AutoCompleteList = value;
            }
        }

        /// <summary>
        /// 表格编辑器Attribute 
        /// </summary>
        public EditorDescriptor()
            : base()
        {
            // With no argument, in-cell editing is on; DialogWindowEditorDescriptor turns it off
            // again in its own constructor.
            this.EnableInCellEditing = true;  //属性值可以编辑
        }

        /// <summary>
        /// 表格编辑器Attribute
        /// </summary>
        /// <param name="enableInCellEditing">是否进行编辑</param>
        public EditorDescriptor(bool enableInCellEditing) : base()
        {
            // The given flag is stored as it is, and every other setting keeps its default.
            this.EnableInCellEditing = enableInCellEditing;
        }
    }
}
