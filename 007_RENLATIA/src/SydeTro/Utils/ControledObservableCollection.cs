namespace RENLATIA.SydeTro.Utils
{
    #region 类定义
    using System;
    using System.Collections;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using RENLATIA.SydeTro.Framework;
    using System.Runtime.CompilerServices;

    /// <summary>可受控的ObservableCollection类
    /// <para>所谓受控, 为可以设置添加、替换、移除、清空时的前置委托</para>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class ControledObservableCollection<T> : SynchronizeObject,
        IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable, INotifyCollectionChanged, IXmlSerializable
    {
        #region Field
        /// <summary>
        /// Pre-add hook; its bool result is meant to let the hook decide whether the item is
        /// inserted at the given index.
        /// </summary>
        private dAdding _adding;
        /// <summary>
        /// Pre-replace hook, given the new item and the index it would overwrite.
        /// </summary>
        private dReplaceing _replaceing;
        /// <summary>
        /// Pre-remove hook, given the item about to leave the list.
        /// </summary>
        private dRemoveing _removeing;
        /// <summary>
        /// Pre-clear hook, given the whole list before it is emptied.
        /// </summary>
        private dClearing _clearing;
        /// <summary>
        /// Inner collection that holds the items; DataGridView exposes it directly, so edits made
        /// through it bypass the hooks above.
        /// </summary>
        private ObservableCollection<T> _collection;
        /// <summary>
        /// Flag for suspending property-changed dispatch, so a batch edit can raise one
        /// notification instead of one per item.
        /// </summary>
        private bool _propertyChangedInvoke_Suspended;
        #endregion Field
        #region Method
        /// <summary>判定目标项在列表中是否未重复出现</summary>
        /// <param name="p_lst">待判定的列表</param>
        /// <param name="p_obj">目标项</param>
        /// <param name="a">目标项在列表中的索引</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool NotContains(IList<T> p_lst, T p_obj, int a)
        {
            throw new System.ApplicationException();
        }
        /// <summary>确保新集合的项都不相等</summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ControledObservableCollection<T> CreateIdentityCollection()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Builds a collection with no pre-operation hooks set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControledObservableCollection()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Any hook passed here may be null; each one covers one kind of change: add, replace,
        /// remove or clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControledObservableCollection(dAdding adding,dReplaceing replaceing,dRemoveing removeing,dClearing cleanning)
        {
            throw new System.ApplicationException();
        }
        /// <summary>获取指定项的目录索引</summary>
        /// <param name="item">项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>插入新项到指定索引</summary>
        /// <param name="index">新索引</param>
        /// <param name="item">项</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>移出列表中某一项</summary>
        /// <param name="index">索引</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
            throw new System.ApplicationException();
        }
        /// <summary>添加一项</summary>
        /// <param name="item">项</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>清理列表 </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            throw new System.ApplicationException();
        }
        /// <summary>查找一下确定项是否存于列表中</summary>
        /// <param name="item">项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>复制列表项到指定数组</summary>
        /// <param name="array">复制目标数组</param>
        /// <param name="arrayIndex">复制对象的开始索引</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new System.ApplicationException();
        }
        /// <summary>移除列表中的确定项</summary>
        /// <param name="item"></param>
        /// <returns>该对象项在列表存在吗</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Enumerates the items in list order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<T> GetEnumerator()
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            throw new System.ApplicationException();
        }
        /// <summary>派发带属性名的属性改变事件</summary>
        /// <param name="propertyName">属性名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InvokePropertyChanged(string propertyName)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// Synchronisation entry from SynchronizeObject; the mode decides how another collection's
        /// items are merged into this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            throw new System.ApplicationException();
        }
        #endregion Method
        #region Property
        /// <summary>
        /// Explicit add/remove accessors, so subscribers attach to the change events of the held
        /// collection rather than to a separate list.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { throw new System.ApplicationException(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { throw new System.ApplicationException(); }
        }
        /// <summary>
        /// Setting by index is a replace, so the replace hook applies here rather than the add
        /// hook.
        /// </summary>
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new System.ApplicationException(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { throw new System.ApplicationException(); }
        }
        /// <summary>拿取当前列表的项数</summary>
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new System.ApplicationException(); }
        }
        /// <summary>当前列表是否只读</summary>
        bool ICollection<T>.IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { throw new System.ApplicationException(); }
        }
        /// <summary>拿取当前列表的最后一项</summary>
        [Browsable(false)]
        public T ItemLast
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {  throw new System.ApplicationException();}
        }
        /// <summary>拿取内部的ObservableCollection集合</summary>
        [XmlIgnore]
        [SoapIgnore]
        public ObservableCollection<T> DataGridView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {  throw new System.ApplicationException();}
        }
        /// <summary>项添加时的前置委托</summary>
        public delegate bool dAdding(IList<T> thisCollection, T item, int index);

        /// <summary>整个列表清空时的前置委托</summary>
        public delegate bool dClearing(IList<T> thisCollection);

        /// <summary>项移除时的前置委托</summary>
        public delegate bool dRemoveing(IList<T> thisCollection, T item);

        /// <summary>替换索引处项的前置委托</summary>
        public delegate bool dReplaceing(IList<T> thisCollection, T newItem, int replaceAt);

        #endregion Property
        
        #region 仿古列表函数
        /// <summary>拿取指定项的前相项</summary>
        /// <param name="item">项</param>
        /// <returns>该项列表的前项</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ItemBefore(T item)
        {
            throw new System.ApplicationException();
        }

        /// <summary>拿取指定项的后项</summary>
        /// <param name="item">项</param>
        /// <returns>该项列表的后项</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ItemAfter(T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>将列表中相应的项以另外项全都替换</summary>
        /// <param name="oldItem">旧项</param>
        /// <param name="newItem">新项</param>
        /// <returns>替换的数目</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReplaceAll(T oldItem, T newItem)
        {
            throw new System.ApplicationException();
        }
        /// <summary>将指定项添加到列表头部</summary>
        /// <param name="item">项</param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddHead(T item)
        {
            throw new System.ApplicationException();
        }
        /// <summary>倒排列表</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReverseCollection()
        {
            throw new System.ApplicationException();
        }
        /// <summary>清空并添加目标项列表里全部到本列表</summary>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(IEnumerable<T> items)
        {
            throw new System.ApplicationException();
        }
        /// <summary>添加目标项列表里全部到本列表</summary>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(IEnumerable<T> items)
        {
            throw new System.ApplicationException();
        }
        /// <summary>排序</summary>
        /// <param name="comparison"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort(Comparison<T> comparison)
        {
            throw new System.ApplicationException();
        }
        /// <summary>查找满足条件的子项的索引</summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FindIndex(Func<T, bool> match)
        {
            throw new System.ApplicationException();
        }
        #endregion 仿古列表函数

        #region IXmlSerializable Members

        /// <summary>
        /// IXmlSerializable lets the list be written as plain item elements, since the delegate
        /// fields cannot be XML-serialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        XmlSchema IXmlSerializable.GetSchema()
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            throw new System.ApplicationException();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            throw new System.ApplicationException();
        } 
        #endregion IXmlSerializable Members

        /// <summary>拿取当前集合的类型名</summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            throw new System.ApplicationException();
        }
    }
    #endregion 类定义
}
