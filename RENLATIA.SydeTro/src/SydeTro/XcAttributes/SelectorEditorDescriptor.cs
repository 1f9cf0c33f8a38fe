/*
 * Editor settings for a property chosen from a set of values. They hold the values themselves or a
 * type that supplies them, the member path used as the selected value, and whether the values show
 * as a drop-down or in line.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.XcAttributes
{
    public class SelectorEditorDescriptor : EditorDescriptor
    {
        private string _SelectedValuePath;
        /// <summary>
        /// 编辑器类型
        /// </summary>
        public enum EditorType
        {
            /// <summary>
            /// DropDown is 0, so it is the type used when Type is never set.
            /// </summary>
            DropDown = 0,
            InLine = 1
        }

        /// <summary>
        /// 获取或设置可能取值的下拉列表编辑器绑定的对象属性名称
        /// </summary>
        public string SelectedValuePath
        {
            get { return _SelectedValuePath; }
            set { _SelectedValuePath = value; }
        }

        private IEnumerable _PossibleValues;
        /// <summary>
        ///  获取或设置可能取值的下拉列表编辑器列表集合属性
        /// </summary>
        public IEnumerable PossibleValues
        {
            get { return _PossibleValues; }
            set
            {
                _PossibleValues = value;
            }
        }
        /// <summary>
        /// 获取或设置一个值、显示指定的类型
        /// </summary>
        public Type PossibleValuesSource { get; set; }
        private EditorType _Type;


        /// <summary>
        /// 设置一个值类型
        /// </summary>
        public EditorType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        public SelectorEditorDescriptor()
            : base()
        {

        }


        public SelectorEditorDescriptor(params object[] possibleValues)
            : this()
        {
            // The values are copied into a new ArrayList. An explicit null leaves PossibleValues
            // null, and calling with no arguments gives an empty list.
            if (possibleValues != null)
                this._PossibleValues = new ArrayList(possibleValues);
        }
    }
}
