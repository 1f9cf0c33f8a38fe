/*
 * Dialog editor settings for a collection property. They add the list of item types a user may
 * create and switches for the property grid shown for an item. Both constructors run
 * DialogWindowEditorDescriptor's constructor, so in-cell editing starts off and commit on change
 * starts on.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RENLATIA.SydeTro.XcAttributes
{
    /// <summary>
    /// ViewModel集合类型限制阔户输入新项属性类型 关于集合编辑器集合编辑器，在XAML视图中是Datagrid控件 
    /// </summary>
    public class CollectionEditorDescriptor : DialogWindowEditorDescriptor
    {
        /// <summary>
        /// Stays null after the parameterless constructor; the type-list constructor always sets it
        /// to an ArrayList.
        /// </summary>
        private IList _NewItemTypes;
        public IList NewItemTypes
        {
            get
            {
                return this._NewItemTypes;
            }
        }

        /// <summary>
        /// 显示详细属性信息-用户不能对其进行编辑
        /// </summary>
        public bool ShowPropertyGridReadOnlyProperties { get; set; }

        /// <summary>
        /// 展开显示属性对象的子属性
        /// </summary>
        public bool ShowPropertyGridSubProperties { get; set; }

        /// <summary>
        /// 展开显示属性对象时显示帮助说明
        /// </summary>
        public bool ShowPropertyGridHelpPanel { get; set; }

        /// <summary>
        /// 显示详细属性搜索框
        /// </summary>
        public bool ShowPropertyGridSearchBox { get; set; }

        /// <summary>
        /// 只读编辑器
        /// </summary>
        public bool IsCollectionEditorReadOnly { get; set; }

        /// <summary>
        /// 不指定控件
        /// </summary>
        public CollectionEditorDescriptor()
            : base()
        {
        }

        /// <summary>
        /// ViewModel集合类型限制阔户输入新项属性类型
        /// </summary>
        /// <param name="newItemTypes">输入新项类型(指定具体的类型)</param>
        public CollectionEditorDescriptor(params Type[] newItemTypes)
        {
            _NewItemTypes = new ArrayList();

            // An explicit null array leaves an empty list. Calling with no types also gives an
            // empty list, because params then passes an empty array.
            if (newItemTypes != null)
            {
                IList collection = this._NewItemTypes;

                for (int i = 0; i < newItemTypes.Length; i++)
                {
                    collection.Add(newItemTypes[i]);
                }
            }
        }
    }
}
