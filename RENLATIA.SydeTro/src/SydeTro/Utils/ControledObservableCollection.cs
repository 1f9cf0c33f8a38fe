/*
 * Wraps an ObservableCollection<T> behind IList<T>. Every change made through the wrapper first
 * passes optional veto delegates for adding, replacing, removing and clearing, the AllowNull
 * switch and the Constraint event. After a change it raises PropertyChanged for Count or "Item[]",
 * then raises ItemChanged, whose handler may rewrite a copy of the list that is then written back.
 * CollectionChanged subscribers attach straight to the inner list, so they also see moves,
 * rebuilds and changes made through UnControlled or DataGridView, which skip every hook. For XML,
 * each non-null item is written under its runtime type and read back by matching element names
 * against T and the types its XmlInclude lists reach.
 */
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
        /// Veto for Insert, and so for Add, AddHead, AddRange, Set and XML loading. It receives the
        /// list, the item and the target index; false drops the item, and null means no check.
        /// </summary>
        private dAdding _adding;
        /// <summary>
        /// Veto for the indexer setter and ReplaceAll, given the new item and the slot index.
        /// </summary>
        private dReplaceing _replaceing;
        /// <summary>
        /// Veto for RemoveAt and Remove; Clear does not consult it.
        /// </summary>
        private dRemoveing _removeing;
        /// <summary>
        /// Veto for Clear as a whole; the cleared items are not passed one by one.
        /// </summary>
        private dClearing _clearing;
        /// <summary>
        /// The inner list. Reads, Sort, ReverseCollection and the ItemChanged rebuild all act on it
        /// directly, without hooks.
        /// </summary>
        private ObservableCollection<T> _collection;
        /// <summary>
        /// While true, InvokePropertyChanged raises nothing; Add(item, false), Set and AddRange
        /// turn it on around their work.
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
            // Checks every slot except a, using static Equals, which counts two nulls as equal.
            // With list [x, y], obj x and a = 0, slot 0 is skipped and y differs, so the result is
            // true; with a = 1, x at slot 0 gives false.
            for (int i = 0; i < p_lst.Count; i++)
            {
                if (i != a && Equals(p_lst[i], p_obj))
                    return false;
            }
            return true;
        }
        /// <summary>确保新集合的项都不相等</summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ControledObservableCollection<T> CreateIdentityCollection()
        {
            // Adding is refused when an equal item is already held. Replacing is allowed only when
            // the new item equals nothing but the item in the replaced slot: with [a, b], this[0]
            // = a passes and this[1] = a is refused. Remove and Clear stay unchecked.
            return new ControledObservableCollection<T>(
                (lst, item, index) => !lst.Contains(item),
                (lst, item, replaceAt) => NotContains(lst, item, replaceAt),
                null, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControledObservableCollection()
        {
            _collection = new ObservableCollection<T>();
        }
        /// <summary>
        /// Builds a collection holding the given items, with no hooks set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControledObservableCollection(IEnumerable<T> items)
        {
            // The given items go straight into the inner list without hooks, AllowNull or
            // Constraint, so duplicates and nulls enter as given.
            _collection = new ObservableCollection<T>(items);
        }
        /// <summary>
        /// When false, null items are not added.
        /// </summary>
        [XmlIgnore]
        public bool AllowNull { get; set; } = true;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ControledObservableCollection(dAdding adding,dReplaceing replaceing,dRemoveing removeing,dClearing cleanning)
        {
            _adding = adding;
            _replaceing = replaceing;
            _removeing = removeing;
            _clearing = cleanning;
            _collection = new ObservableCollection<T>();
        }
        /// <summary>获取指定项的目录索引</summary>
        /// <param name="item">项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(T item)
        {
            return _collection.IndexOf(item);
        }
        /// <summary>插入新项到指定索引</summary>
        /// <param name="index">新索引</param>
        /// <param name="item">项</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, T item)
        {
            // Checks run in this order: the adding hook (which also sees nulls), then AllowNull,
            // then Constraint. A refusal returns quietly, so Add and Insert give no sign that the
            // item was dropped; only Count or Contains shows it.
            if (_adding != null && !_adding(this, item, index))
                return;
            if (!AllowNull && item == null)
                return;
            if (Constraint != null && !Constraint(this, item))
                return;
            _collection.Insert(index, item);
            // Count is raised before ItemChanged, and the inner CollectionChanged has already
            // fired in the Insert above.
            InvokePropertyChanged(nameof(Count));
            OnItemChanged(true);
        }
        /// <summary>移出列表中某一项</summary>
        /// <param name="index">索引</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
            // The held item is read before the hook runs, so a bad index throws without the hook
            // being asked.
            if (_removeing != null && !_removeing(this, _collection[index]))
                return;
            _collection.RemoveAt(index);
            InvokePropertyChanged(nameof(Count));
            OnItemChanged(false);
        }
        /// <summary>添加一项</summary>
        /// <param name="item">项</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T item)
        {
            Insert(_collection.Count, item);
        }
        /// <summary>添加一项; notify 为 false 时不派发 Count 改变事件</summary>
        /// <param name="item">项</param>
        /// <param name="notify">是否派发属性改变事件</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T item, bool notify)
        {
            // The previous state is saved and restored, so a nested call keeps an outer
            // suspension: inside AddRange, Add(x, true) still raises nothing. ItemChanged is
            // raised either way, because OnItemChanged does not check the flag.
            bool suspended = _propertyChangedInvoke_Suspended;
            _propertyChangedInvoke_Suspended = suspended || !notify;
            try
            {
                Add(item);
            }
            finally
            {
                _propertyChangedInvoke_Suspended = suspended;
            }
        }
        /// <summary>清理列表 </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // ItemChanged(false) and the Count change are raised even when the list was already
            // empty.
            if (_clearing != null && !_clearing(this))
                return;
            _collection.Clear();
            InvokePropertyChanged(nameof(Count));
            OnItemChanged(false);
        }
        /// <summary>查找一下确定项是否存于列表中</summary>
        /// <param name="item">项</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(T item)
        {
            return _collection.Contains(item);
        }
        /// <summary>复制列表项到指定数组</summary>
        /// <param name="array">复制目标数组</param>
        /// <param name="arrayIndex">复制对象的开始索引</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(T[] array, int arrayIndex)
        {
            _collection.CopyTo(array, arrayIndex);
        }
        /// <summary>移除列表中的确定项</summary>
        /// <param name="item"></param>
        /// <returns>该对象项在列表存在吗</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(T item)
        {
            // Only the first equal item is removed. False covers both a missing item and a refusal
            // by the remove hook.
            int index = _collection.IndexOf(item);
            if (index < 0)
                return false;
            // The hook gets the caller's argument, while RemoveAt passes the held instance; the
            // two can differ when Equals is overridden.
            if (_removeing != null && !_removeing(this, item))
                return false;
            _collection.RemoveAt(index);
            InvokePropertyChanged(nameof(Count));
            OnItemChanged(false);
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<T> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }
        /// <summary>派发带属性名的属性改变事件</summary>
        /// <param name="propertyName">属性名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InvokePropertyChanged(string propertyName)
        {
            // Suspension also skips the OnPropertyChanged hook, since the base method calls that
            // hook before raising the event.
            if (_propertyChangedInvoke_Suspended)
                return;
            base.InvokePropertyChanged(propertyName);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// The held items that are TResult, in list order.
        /// </summary>
        public IList<TResult> Filter<TResult>()
        {
            return Filter<TResult>(null);
        }

        /// <summary>
        /// The held items that are TResult and match, in list order; a null match takes them all.
        /// </summary>
        public IList<TResult> Filter<TResult>(Func<TResult, bool> match)
        {
            var result = new List<TResult>();
            foreach (var item in _collection)
            {
                // The type pattern is false for null, so null items never appear; the result is a
                // new list, independent of this collection.
                if (item is TResult found && (match == null || match(found)))
                    result.Add(found);
            }
            return result;
        }

        /// <summary>
        /// Applies item to the first held item whose synchronisation key equals item's; returns
        /// false when no held item has that key.
        /// </summary>
        public bool TryApplyTo(T item, Func<T, T, bool> apply)
        {
            // Only the first held item with an equal key reaches apply, and apply's result is
            // returned, so false can also come from apply. A null item has a null key and matches
            // the first held item whose key is null.
            var key = KeyOf(item);
            foreach (var held in _collection)
            {
                if (Equals(KeyOf(held), key))
                    return apply(held, item);
            }
            return false;
        }
        private static object KeyOf(T item)
        {
            var syncObject = item as SynchronizeObject;
            return syncObject != null ? syncObject.SynchronizationKey : (object)item;
        }
        #endregion Method
        #region Property
        /// <summary>
        /// Handlers go onto the inner list, so they also fire for changes through UnControlled or
        /// DataGridView, for Sort and ReverseCollection moves, and for the Reset and Adds of an
        /// ItemChanged rebuild.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _collection.CollectionChanged += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _collection.CollectionChanged -= value; }
        }
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _collection[index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { if (_replaceing != null && !_replaceing(this, value, index))
                    return;
                if (Constraint != null && !Constraint(this, value))
                    return;
                _collection[index] = value;
                // "Item[]" is the name data bindings watch for indexer changes; Count is
                // unchanged, so it is not raised.
                InvokePropertyChanged("Item[]");
                OnItemChanged(true); }
        }
        /// <summary>
        /// The held collection itself: items added or removed through it skip the hooks.
        /// </summary>
        [XmlIgnore]
        public ObservableCollection<T> UnControlled
        {
            get { return _collection; }
        }
        /// <summary>拿取当前列表的项数</summary>
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _collection.Count; }
        }
        /// <summary>当前列表是否只读</summary>
        bool ICollection<T>.IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }
        /// <summary>拿取当前列表的最后一项</summary>
        [Browsable(false)]
        public T ItemLast
        {
            // An empty list gives default(T), which for reference types cannot be told apart from
            // a null last item.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {  return _collection.Count > 0 ? _collection[_collection.Count - 1] : default(T);}
        }
        /// <summary>拿取内部的ObservableCollection集合</summary>
        [XmlIgnore]
        [SoapIgnore]
        public ObservableCollection<T> DataGridView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {  return _collection;}
        }
        /// <summary>项添加时的前置委托</summary>
        public delegate bool dAdding(IList<T> thisCollection, T item, int index);

        /// <summary>整个列表清空时的前置委托</summary>
        public delegate bool dClearing(IList<T> thisCollection);

        /// <summary>项移除时的前置委托</summary>
        public delegate bool dRemoveing(IList<T> thisCollection, T item);

        /// <summary>替换索引处项的前置委托</summary>
        public delegate bool dReplaceing(IList<T> thisCollection, T newItem, int replaceAt);

        /// <summary>约束委托：项进入列表（添加或替换）之前调用，返回 false 时该项不进入</summary>
        public delegate bool ControledCollectionEventHandler(IList<T> thisCollection, T item);

        /// <summary>项改变后的委托：items 为全部项的列表 List&lt;T&gt;，added 为是否有项进入</summary>
        public delegate void dItemChanged(object items, bool added);

        /// <summary>项进入列表之前的约束：返回 false 时该项不进入</summary>
        public event ControledCollectionEventHandler Constraint;

        /// <summary>
        /// 项添加、替换、移除或清空之后调用。处理者拿到全部项的 List&lt;T&gt;，可排序、增删，
        /// 本集合随后取该列表的项与次序
        /// </summary>
        public event dItemChanged ItemChanged;

        /// <summary>项添加时的前置委托，同构造时给的 adding：返回 false 时该项不添加</summary>
        public event dAdding ItemAdded
        {
            // These handlers combine with the constructor's adding hook into one multicast
            // delegate. When several are attached, Insert sees only the last one's return value,
            // so an earlier false has no effect.
            add { _adding += value; }
            remove { _adding -= value; }
        }

        /// <summary>
        /// 派发 ItemChanged，再按处理者改过的列表更新本集合（不经前置委托，也不再派发）
        /// </summary>
        private void OnItemChanged(bool added)
        {
            // The handler works on a copy, which is compared slot by slot; on any difference the
            // inner list is cleared and refilled without hooks, Constraint or a second
            // ItemChanged. A handler that sorts [3, 1, 2] into [1, 2, 3] differs at slot 0, so the
            // list is rebuilt and Count is raised, silently while suspended.
            var handler = ItemChanged;
            if (handler == null)
                return;
            var items = new List<T>(_collection);
            handler(items, added);
            bool same = items.Count == _collection.Count;
            for (int i = 0; same && i < items.Count; i++)
                same = Equals(items[i], _collection[i]);
            if (same)
                return;
            _collection.Clear();
            foreach (var item in items)
                _collection.Add(item);
            InvokePropertyChanged(nameof(Count));
        }

        #endregion Property
        
        #region 仿古列表函数
        /// <summary>拿取指定项的前相项</summary>
        /// <param name="item">项</param>
        /// <returns>该项列表的前项</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ItemBefore(T item)
        {
            int index = _collection.IndexOf(item);
            return index > 0 ? _collection[index - 1] : default(T);
        }

        /// <summary>拿取指定项的后项</summary>
        /// <param name="item">项</param>
        /// <returns>该项列表的后项</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T ItemAfter(T item)
        {
            int index = _collection.IndexOf(item);
            // With three items, index 2 fails the index < 2 test, so the last item or a missing
            // one gives default(T).
            return index >= 0 && index < _collection.Count - 1 ? _collection[index + 1] : default(T);
        }
        /// <summary>将列表中相应的项以另外项全都替换</summary>
        /// <param name="oldItem">旧项</param>
        /// <param name="newItem">新项</param>
        /// <returns>替换的数目</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReplaceAll(T oldItem, T newItem)
        {
            // Each match goes through the indexer, so the hooks, Constraint and ItemChanged apply
            // slot by slot. count grows for every matching slot, whether or not the setter
            // accepted the new item.
            int count = 0;
            for (int i = 0; i < _collection.Count; i++)
            {
                if (Equals(_collection[i], oldItem))
                {
                    this[i] = newItem;
                    count++;
                }
            }
            return count;
        }
        /// <summary>将指定项添加到列表头部</summary>
        /// <param name="item">项</param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddHead(T item)
        {
            Insert(0, item);
        }
        /// <summary>倒排列表</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReverseCollection()
        {
            // Each step moves the last item to slot i: [a, b, c] becomes [c, a, b] at i = 0, then
            // [c, b, a] at i = 1. The moves raise CollectionChanged but no hooks, PropertyChanged
            // or ItemChanged.
            for (int i = 0; i < _collection.Count - 1; i++)
                _collection.Move(_collection.Count - 1, i);
        }
        /// <summary>清空并添加目标项列表里全部到本列表</summary>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(IEnumerable<T> items)
        {
            // The flag is set and then cleared, not restored, so after Set returns notifications
            // are on even if a caller had suspended them. If the clearing hook refuses, the new
            // items are appended to the old ones.
            _propertyChangedInvoke_Suspended = true;
            try
            {
                Clear();
                foreach (var item in items)
                    Add(item);
            }
            finally
            {
                _propertyChangedInvoke_Suspended = false;
            }
            InvokePropertyChanged(nameof(Count));
        }
        /// <summary>添加目标项列表里全部到本列表</summary>
        /// <param name="items"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(IEnumerable<T> items)
        {
            // One Count change is raised at the end, even when every item was refused; as in Set,
            // the flag is cleared rather than restored.
            _propertyChangedInvoke_Suspended = true;
            try
            {
                foreach (var item in items)
                    Add(item);
            }
            finally
            {
                _propertyChangedInvoke_Suspended = false;
            }
            InvokePropertyChanged(nameof(Count));
        }
        /// <summary>排序</summary>
        /// <param name="comparison"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort(Comparison<T> comparison)
        {
            // Sorts a copy with List.Sort, which does not keep the order of equal items, then
            // moves each item into place. Because sorted is a permutation of the list, slot i or a
            // later one always holds a match: [c, a, b] sorted to [a, b, c] moves a from 1 to 0,
            // then b from 2 to 1. The moves skip hooks and ItemChanged.
            var sorted = new List<T>(_collection);
            sorted.Sort(comparison);
            for (int i = 0; i < sorted.Count; i++)
            {
                int from = i;
                while (!ReferenceEquals(_collection[from], sorted[i]) && !Equals(_collection[from], sorted[i]))
                    from++;
                if (from != i)
                    _collection.Move(from, i);
            }
        }
        /// <summary>查找第一个满足条件的子项，没有时为默认值</summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Find(Func<T, bool> match)
        {
            // default(T) is returned both when nothing matches and when the matching item is
            // itself default(T).
            int index = FindIndex(match);
            return index < 0 ? default(T) : _collection[index];
        }
        /// <summary>从 index 起 count 项的复本列表</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> GetRange(int index, int count)
        {
            // Copies the whole list, then slices, so the result is independent; an index or count
            // outside the list throws from List.GetRange.
            return new List<T>(_collection).GetRange(index, count);
        }
        /// <summary>查找满足条件的子项的索引</summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FindIndex(Func<T, bool> match)
        {
            for (int i = 0; i < _collection.Count; i++)
            {
                if (match(_collection[i]))
                    return i;
            }
            return -1;
        }
        #endregion 仿古列表函数

        #region IXmlSerializable Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            // IsEmptyElement must be read before ReadStartElement moves past the element. An empty
            // element has no end tag, so returning early avoids ReadEndElement.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;
            // MoveToContent skips whitespace and comments, and the loop ends at the end tag;
            // unknown element names are skipped whole.
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                var type = XmlItemType(reader.LocalName);
                if (type == null)
                {
                    reader.Skip();
                    continue;
                }
                // Loaded items go through Add, so the hooks, AllowNull, Constraint and ItemChanged
                // all apply during loading, and a refused item is lost.
                Add((T)new XmlSerializer(type).Deserialize(reader));
            }
            reader.ReadEndElement();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            var namespaces = new XmlSerializerNamespaces();
            // The empty prefix and namespace keep the serializer from writing xsi and xsd
            // declarations on each item. Null items are skipped, so they do not survive a write
            // and read.
            namespaces.Add(string.Empty, string.Empty);
            foreach (var item in _collection)
            {
                if (item == null)
                    continue;
                new XmlSerializer(item.GetType()).Serialize(writer, item, namespaces);
            }
        } 

        /// <summary>
        /// The type an item element names: T itself or a type the XmlInclude lists of T and its
        /// bases reach, matched by its XML root name.
        /// </summary>
        private static Type XmlItemType(string elementName)
        {
            // Walks depth first from T through the XmlInclude types of each visited type and of
            // its bases; the seen set stops repeats and cycles. For T BaseInput and element
            // STBeamCRectRIn, BaseInput is abstract and does not match, so its includes are
            // pushed. STBeamCRectRIn is then returned if it is concrete and not renamed by XmlRoot
            // or XmlType.
            var seen = new HashSet<Type>();
            var pending = new Stack<Type>();
            pending.Push(typeof(T));
            while (pending.Count > 0)
            {
                var type = pending.Pop();
                if (type == null || !seen.Add(type))
                    continue;
                var root = (XmlRootAttribute)Attribute.GetCustomAttribute(type, typeof(XmlRootAttribute));
                var name = root != null && !string.IsNullOrEmpty(root.ElementName) ? root.ElementName : XmlTypeName(type);
                if (name == elementName && !type.IsAbstract && typeof(T).IsAssignableFrom(type))
                    return type;
                foreach (XmlIncludeAttribute include in type.GetCustomAttributes(typeof(XmlIncludeAttribute), true))
                    pending.Push(include.Type);
                for (var b = type.BaseType; b != null; b = b.BaseType)
                    foreach (XmlIncludeAttribute include in b.GetCustomAttributes(typeof(XmlIncludeAttribute), false))
                        pending.Push(include.Type);
            }
            return null;
        }

        /// <summary>The root element name XmlSerializer gives a type without an XmlRoot.</summary>
        private static string XmlTypeName(Type type)
        {
            // Only these five types map to the serializer's primitive names; any other type falls
            // to its XmlType name or its CLR name.
            if (type == typeof(string)) return "string";
            if (type == typeof(int)) return "int";
            if (type == typeof(double)) return "double";
            if (type == typeof(bool)) return "boolean";
            if (type == typeof(long)) return "long";
            var xmlType = (XmlTypeAttribute)Attribute.GetCustomAttribute(type, typeof(XmlTypeAttribute));
            return xmlType != null && !string.IsNullOrEmpty(xmlType.TypeName) ? xmlType.TypeName : type.Name;
        }
        #endregion IXmlSerializable Members

        /// <summary>拿取当前集合的类型名</summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override String ToString()
        {
            // GetType().Name keeps the generic arity, so for int items this gives
            // ControledObservableCollection`1<Int32>.
            return GetType().Name + "<" + typeof(T).Name + ">";
        }
    }
    #endregion 类定义
}
