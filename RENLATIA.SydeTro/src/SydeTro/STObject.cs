using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Utils;
using System.Reflection;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 结构模型节点基类
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlInclude(typeof(Storey))]
    [XmlInclude(typeof(STLevel))]
    [XmlInclude(typeof(STGrid))]
    [XmlInclude(typeof(STComponent))]
    public abstract class STObject : SynchronizeObject, ICloneable, IElement
    {
        string _sid;
        /// <summary>
        /// 构造函数
        /// </summary>
        protected STObject()
        {
        }

        /// <summary>
        /// SID also serves as the synchronization key, because SynchronizeObjectKey is sealed to
        /// return it.
        /// </summary>
        public virtual string SID
        {
            get { return _sid; }
            set { Set(ref _sid, value); }
        }
        string _SourceId;
        public string SourceId
        {
            get { return _SourceId; }
            set { Set(ref _SourceId, value); }
        }

        string _UniqueIdc;
        public string UniqueId
        {
            get { return _UniqueIdc; }
            set { Set(ref _UniqueIdc, value); }
        }

        string _Description;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
            set { Set(ref _Description, value); }
        }

        /// <summary>
        /// Tag is not serialized and is left out of XML, so whatever it holds is lost on save and
        /// is skipped by copies made by reflection.
        /// </summary>
        [NonSerialized]
        object _Tag;
        /// <summary>
        /// 钢筋计算结果(裂缝、挠度)；钢筋改变后置空，待重新计算
        /// </summary>
        [XmlIgnore]
        public object RebarResult { get; set; }

        [XmlIgnore]
        [SoapIgnore]
        /// <summary>
        /// 将对象相关的数据存储在本属性中.
        /// 后期的解析对此数据进行处理.
        /// </summary>
        public object Tag
        {
            get
            {
                return _Tag;
            }

            set
            {
                _Tag = value;
                RaisePropertyChanged("Tag");
            }
        }
        /// <summary>
        /// Document is set only by IElement.OnDeserialized, so it stays null on objects that were
        /// never loaded or attached.
        /// </summary>
        [NonSerialized]
        IDocument _Document;
        public IDocument Document
        {
            get { return _Document; }
        }

        /// <summary>
        /// The group list is filled only through ControledGroups; this public view is read-only and
        /// is never null.
        /// </summary>
        public IEnumerable<STGroup> Groups
        {
            get
            {
                if (lstGroup == null)
                    lstGroup = new List<STGroup>();
                return lstGroup;
            }
        }

        [NonSerialized]
        List<STGroup> lstGroup;

        public int GroupsCount { get { return Groups.Count(); } }

        internal IList<STGroup> ControledGroups
        {
            get
            {
                if (lstGroup == null)
                    lstGroup = new List<STGroup>();
                return lstGroup;
            }
        }

        /// <summary>
        /// Prepares a child added under this object: a child without SID gets a new unique one,
        /// and created tells whether it did.
        /// </summary>
        protected void Initialize(STObject child, NodeIDEnum kind, bool notify, out bool created)
        {
            created = false;
            if (child == null || !string.IsNullOrEmpty(child.SID))
                return;
            child.SID = Guid.NewGuid().ToString("N");
            created = true;
        }

        /// <summary>
        /// Takes the values of another object of the same kind; true when something changed. The
        /// base object keeps its identity, so it takes nothing.
        /// </summary>
        public virtual bool Update(STObject obj)
        {
            return false;
        }

        /// <summary>
        /// 对象种类: the kind of object in its document; Others unless a subclass says more.
        /// </summary>
        [XmlIgnore]
        public virtual STType StType
        {
            get { return STType.Others; }
        }

        #region IElement

        /// <summary>
        /// 取得哈希值
        /// </summary>
        /// <returns></returns>
        protected virtual string GetHashKey()
        {
            // Null means no hash key; subclasses override this to supply one.
            return null;
        }
        string IElement.HashKey
        {
            get { return GetHashKey(); }
        }

        void IElement.OnDeserialized(IDocument doc)
        {
            // The document is stored before OnDeserialize runs, so overrides can already read
            // Document.
            _Document = doc;           
            OnDeserialize(doc);
        }

        void IElement.OnRemoving()
        {
            OnRemove();
        }

        /// <summary>
        /// 反序列化后事件
        /// </summary>
        /// <param name="doc"></param>
        protected virtual void OnDeserialize(IDocument doc)
        {            
        }
        
        /// <summary>
        /// 被移除时恢复到默认值
        /// </summary>
        protected virtual void OnRemove()
        {
        }

        #endregion
        
        #region SynchronizeObject

        /// <summary>
        /// Takes the identifiers and the description of another object; true when any of them
        /// changed. Any other kind of source takes nothing.
        /// </summary>
        protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
        {
            if (!(obj is STObject it))
                return false;
            bool result = false;
            result = SyncResult(Framework.Synchronize.SetValue(this, nameof(SID), it.SID, mode), result);
            result = SyncResult(Framework.Synchronize.SetValue(this, nameof(SourceId), it.SourceId, mode), result);
            result = SyncResult(Framework.Synchronize.SetValue(this, nameof(UniqueId), it.UniqueId, mode), result);
            result = SyncResult(Framework.Synchronize.SetValue(this, nameof(Description), it.Description, mode), result);
            return result;
        }

        protected sealed override string SynchronizeObjectKey()
        {
            return SID;
        }

        #endregion

        #region ICloneable
        public virtual object Clone()
        {
            Type st = this.GetType();
            // A parameterless constructor, public or not, is required; if there is none, ctor is
            // null and Invoke throws.
            var ctor = st.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null);
            var obj = ctor.Invoke(new object[0]);
         
            ((STObject)obj).CopyFrom(this);

            return obj;
        }

        public virtual void CopyFrom(object srcObj)
        {
            // Copy mode overwrites every readable and writable public property that is not
            // excluded, whether or not the values differ.
            SynchronizeByReflection(srcObj as STObject, SyncMode.Copy);
        }

        public virtual Boolean IsEquals(Object obj)
        {
            var v = typeof(ICloneable);
            if(v.IsAssignableFrom(this.GetType()))
            {
                // The result is the type's own Equals; it is not a field-by-field comparison.
                return this.Equals(obj);
            }
            return false;
        }
        #endregion


    }
}

namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// 运行于内存中的上下文数据,作为数据存储
    /// </summary>
    public class Context
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public Context()
        {
            dic = new Dictionary<string, object>();
        }

        Dictionary<string, object> dic;

        /// <summary>
        /// 获取指定键的值
        /// </summary>
        /// <param name="param">指定的键</param>
        /// <returns>object</returns>
        public object this[String param]
        {
            // A missing key gives null, so a stored null and an absent key cannot be told apart.
            get
            {
                if (dic.ContainsKey(param))
                    return dic[param];
                return null;
            }
            set
            {
                // Setting an existing key overwrites it, so this indexer never throws on a
                // duplicate key.
                if (dic.ContainsKey(param))
                    dic[param] = value;
                else
                    dic.Add(param, value);
            }
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear() { dic.Clear(); }

        /// <summary>
        /// 移除指定键的值
        /// </summary>
        /// <param name="param">指定的键</param>
        /// <returns>是否成功</returns>
        public bool Remove(string param) { return dic.Remove(param); }
    }
}
