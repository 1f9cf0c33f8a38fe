/*
 * Holds one structural model: configuration, a relation table, observable collections of
 * materials, sections, levels, load groups, storeys, components, groups, model objects and plots,
 * and extension data. Every collection except the extension data is built with the same four
 * callbacks, which keep one private dictionary keyed by UniqueId in step with adds, replaces,
 * removes and clears. GetObject also keys that dictionary by sid and checks each hit against the
 * UniqueId entries. The removal helpers take an element out of its collection and blank or drop
 * its references in groups, the relation table, model slot lists and storeys. Merging, offsetting
 * and serializing go through DocumentTranslator, and derivation tasks through DocumentDerivation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Load;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Relationship;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcCore {
    /// <summary>
    /// Fields marked NonSerialized and properties marked XmlIgnore hold session state that is set
    /// after loading, not read from the file: OnDocumentLoaded sets Status, and the import methods
    /// set FilePath.
    /// </summary>
    [Serializable]
    public sealed class Document : NotifyPropertyChangedBase, IDocument {

        #region 属性
        /// <summary>
        /// 当前程序集版本
        /// </summary>
        public double Version { get; set; }
        /// <summary>
        /// 文件所属版本
        /// </summary>
        public double FileVersion { get; set; }

        /// <summary>
        /// 对应数据库中的项目编号，不进行序列化
        /// </summary>
        [XmlIgnore]
        public int ID { get; internal set; }

        private string _description;
        /// <summary>
        /// 模型摘要
        /// </summary>
        public string Description {
            get { return _description; }
            set { this.ChangeAndNotify(ref _description, value); }
        }

        /// <summary>
        /// 保存时间
        /// </summary>
        public DateTime SavedTime { get; set; }

        private ProjectConfig _config;
        /// <summary>
        /// 项目配置
        /// </summary>
        public ProjectConfig Config {
            get { return _config; }
            set { this.ChangeAndNotify(ref _config, value); }
        }

        private PluginConfig _configOfPlugin;
        /// <summary>
        /// 插件配置
        /// </summary>
        public PluginConfig ConfigOfPlugin {
            get { return _configOfPlugin; }
            set { this.ChangeAndNotify(ref _configOfPlugin, value); }
        }

        private RelationTable _relationship;
        /// <summary>
        /// 整体关系表
        /// </summary>
        public RelationTable Relationship {
            get { return _relationship; }
            set { this.ChangeAndNotify(ref _relationship, value); }
        }

        private ControledObservableCollection<MaterialBase> _materials;
        /// <summary>
        /// 材料
        /// </summary>
        public ControledObservableCollection<MaterialBase> Materials {
            get { return _materials; }
            set { this.ChangeAndNotify(ref _materials, value); }
        }

        private ControledObservableCollection<SectionBase> _sections;
        /// <summary>
        /// 截面
        /// </summary>
        public ControledObservableCollection<SectionBase> Sections {
            get { return _sections; }
            set { this.ChangeAndNotify(ref _sections, value); }
        }

        private ControledObservableCollection<STLevel> _levels;
        /// <summary>
        /// 标高
        /// </summary>
        public ControledObservableCollection<STLevel> Levels {
            get { return _levels; }
            set { this.ChangeAndNotify(ref _levels, value); }
        }

        private ControledObservableCollection<LoadGroup> _loads;
        /// <summary>
        /// 荷载组
        /// </summary>
        public ControledObservableCollection<LoadGroup> Loads {
            get { return _loads; }
            set { this.ChangeAndNotify(ref _loads, value); }
        }

        private ControledObservableCollection<Storey> _storeys;
        /// <summary>
        /// 分区
        /// </summary>
        public ControledObservableCollection<Storey> Storeys {
            get { return _storeys; }
            set { this.ChangeAndNotify(ref _storeys, value); }
        }

        private ControledObservableCollection<STComponent> _components;
        /// <summary>
        /// 构件
        /// </summary>
        public ControledObservableCollection<STComponent> Components {
           get { return _components; }
            set { this.ChangeAndNotify(ref _components, value); }
        }

        private ControledObservableCollection<STGroup> _groups;
        /// <summary>
        /// 构件组
        /// </summary>
        public ControledObservableCollection<STGroup> Groups {
            get { return _groups; }
            set { this.ChangeAndNotify(ref _groups, value); }
        }

        private ControledObservableCollection<STModelObject> _models;

        /// <summary>
        /// 模型对象列表（楼板、洞口、墙、柱）
        /// </summary>
        public ControledObservableCollection<STModelObject> ModelObjects {
            get { return _models; }
            set { this.ChangeAndNotify(ref _models, value); }
        }

        private ControledObservableCollection<STPlot> _plots;

        /// <summary>
        /// 出图/厂家深化图
        /// </summary>
        public ControledObservableCollection<STPlot> Plots {
            get { return _plots; }
            set { this.ChangeAndNotify(ref _plots, value); }
        }
      
        private ControledObservableCollection<object> _extensions;
        /// <summary>
        /// 扩展字段
        /// </summary>
        public ControledObservableCollection<object> ExtensionData {
            get { return _extensions; }
            set { this.ChangeAndNotify(ref _extensions, value); }
        }

        [NonSerialized]
        private DocumentStatus _status;
        /// <summary>
        /// 当前文档对象所处的状态
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public DocumentStatus Status {
            get { return _status; }
            internal set { _status = value; }        
        }

        /// <summary>
        /// The active object is not saved, and Clear resets it to null.
        /// </summary>
        [NonSerialized]
        private STObject _activeObject;

        /// <summary>
        /// 当前激活的对象，即在查看当前对象的属性
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public STObject ActiveObject {
            get { return _activeObject; }
            set { _activeObject = value; }
        }

        /// <summary>
        /// One cache shared by every callback-built collection and by GetObject. It is keyed by
        /// UniqueId for each element the callbacks accept, and by sid for each object GetObject has
        /// looked up. CacheObj, GetObject or UpdateCache creates it on first use, and it is null
        /// until then, so the removing and clearing paths use the ?. operator.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, object> _dicObjectCache;

        /// <summary>
        /// Not serialized. The import methods set it and Clear resets it to null.
        /// </summary>
        [NonSerialized]
        private string _filePath;
        /// <summary>
        /// 模型的物理地址，可以为空
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public string FilePath { get { return _filePath; } internal set { _filePath = value; } }

        /// <summary>
        /// 计算获取模型当前文件的MD5值。
        /// 如果模型未存储，那么返回null
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        internal string MD5 { get; set; }

        string IDocument.FilePath { get { return this.FilePath; } }
        #endregion


        /// <summary>
        /// Every reference field that Clear and the removal helpers use without a null check is
        /// created here, so a new document has none of them null. XmlSerializer in ImportFromXML
        /// also needs this public parameterless constructor.
        /// </summary>
        public Document() {
            // A new document is of the current layout, 2.0, which UpgradeService reads as it is.
            Version = 2.0;
            _config = new ProjectConfig();
            _configOfPlugin = new PluginConfig();
            _relationship = new RelationTable();
            // Materials, sections, loads, levels and storeys get the same four callbacks that
            // CreateSTObjectCollection passes, so all of these collections feed the one cache.
            _materials = new ControledObservableCollection<MaterialBase>(STObjectAdding, STObjectReplaceing, STObjectRemoveing, STObjectClearing);
            _sections = new ControledObservableCollection<SectionBase>(STObjectAdding, STObjectReplaceing, STObjectRemoveing, STObjectClearing);
            _loads = new ControledObservableCollection<LoadGroup>(STObjectAdding, STObjectReplaceing, STObjectRemoveing, STObjectClearing);
            _levels = new ControledObservableCollection<STLevel>(STObjectAdding, STObjectReplaceing, STObjectRemoveing, STObjectClearing);
            //以下集合属性使用IElement接口而不是IModel。
            _storeys = new ControledObservableCollection<Storey>(STObjectAdding, STObjectReplaceing, STObjectRemoveing, STObjectClearing);
            _components = CreateSTObjectCollection<STComponent>();
            _groups = CreateSTObjectCollection<STGroup>();
            _models = CreateSTObjectCollection<STModelObject>();
            _plots = CreateSTObjectCollection<STPlot>();
            // Extension data gets no callbacks, so adding or clearing it never touches the cache.
            _extensions = new ControledObservableCollection<object>();
        }


        #region 如果对象改变则，清除缓存

        /// <summary>
        /// Adding callback for every collection, which returns the result of CacheObj to the
        /// collection. The collection and index arguments are not consulted. Because the cache is
        /// shared, an instance already cached from any collection yields false. For example, adding
        /// the same instance to ModelObjects twice gives true, then false, and adding it to
        /// Components afterwards also gives false.
        /// </summary>
        private bool STObjectAdding<T>(IList<T> thisCollection, T obj, int index) where T : class, IElement {
            if (!CacheObj(obj))
                return false;

            return true;
        }

        /// <summary>
        /// Returns false only when this same instance is already stored under its UniqueId. A
        /// different instance with the same UniqueId overwrites the stored one and returns true, so
        /// the cache keeps the latest instance for each UniqueId.
        /// </summary>
        private bool CacheObj(IElement obj) {
            if (_dicObjectCache == null) {
                _dicObjectCache = new Dictionary<string, object>();
            }
            if (_dicObjectCache.TryGetValue(obj.UniqueId, out object value) && ReferenceEquals(value, obj)) {
                return false;
            }
            _dicObjectCache[obj.UniqueId] = obj;
            return true;
        }

        /// <summary>
        /// The old item's UniqueId entry is dropped before the new item is cached, so replacing an
        /// item with itself succeeds: its entry is removed, then CacheObj stores it again and
        /// returns true. An old slot holding null is skipped.
        /// </summary>
        private bool STObjectReplaceing<T>(IList<T> thisCollection, T newItem, int replaceAt) where T : class, IElement {
            var OldItem = thisCollection[replaceAt];
            if (OldItem != null) {
                _dicObjectCache?.Remove(OldItem.UniqueId);
            }
            if (!CacheObj(newItem)) {
                return false;
            }
            return true;
          }

        /// <summary>
        /// Only the UniqueId entry goes. Any sid entry for the same object stays, and GetObject
        /// later sees that entry as stale. The callback always returns true.
        /// </summary>
        private bool STObjectRemoveing<T>(IList<T> thisCollection, T obj) where T : class, IElement {
            _dicObjectCache?.Remove(obj.UniqueId);
            return true;
        }

        /// <summary>
        /// Empties the whole shared cache, not just this collection's entries. After clearing any
        /// one collection, later GetObject calls search again for every sid.
        /// </summary>
        private bool STObjectClearing<T>(IList<T> thisCollection) where T : class, IElement {
            _dicObjectCache?.Clear();
            return true;
        }

        private ControledObservableCollection<T> CreateSTObjectCollection<T>() where T : class, IElement {
            return new ControledObservableCollection<T>(STObjectAdding, STObjectReplaceing, STObjectRemoveing, STObjectClearing);
        }

        #endregion

        /// <summary>
        /// Clears the document first. Then each non-null item that is a Storey or an IModel is
        /// passed to SetOwner with this document, and an item that is both gets two calls. Other
        /// items are skipped, and the method adds nothing to the collections itself.
        /// </summary>
        public void SetContent(IEnumerable<STObject> objects) {
            Clear();
            foreach (var item in objects) {
                if (item != null) {
                    if (item is Storey st) {
                        st.SetOwner(this);
                    }
                    if (item is IModel md) {
                        md.SetOwner(this);
                    }
                }

            }
        }

        /// <summary>
        /// 参数sid为唯一编号（模型或构件的编号），在所有STModel或者STComponent中查找。
        /// </summary>
        /// <param name="sid">ST对象的编号</param>
        /// <returns></returns>
        public T GetObject<T>(string sid, bool throwIfTypeNotMatch = true) where T : class,IElement {
            if (_dicObjectCache == null) {
                _dicObjectCache = new Dictionary<string, object>();
            }
            // find picks the source collection by the simple name of the interfaces that T
            // implements. IComponent is checked first, so a type with both interfaces searches
            // only the components. Any other T throws, but only when find actually runs. SID is
            // compared with ==, so case counts here, unlike in GetSegmentBySID.
            Func<object> find = () => {
                IList<T> source;
                if (typeof(T).GetInterface(nameof(IComponent)) != null) {
                    source = _components.Filter<T>();
                    return source.FirstOrDefault(t => t.SID == sid);
                }
                if (typeof(T).GetInterface(nameof(IModel)) != null) {
                    source = _models.Filter<T>();
                    return source.FirstOrDefault(t => t.SID == sid);
                }
                throw new InvalidOperationException($"类型为{typeof(T).FullName}的对象，无法通过当前方法 {nameof(GetObject)} 进行查找获得。该方法只能查找构件、模型");
            };
            // The lookup is by sid, in the same dictionary that the collection callbacks key by
            // UniqueId.
            var _value = _dicObjectCache.Get(sid, find);
            // An entry stored under the sid stays valid only while its object is still cached under its UniqueId.
            if (_value is IElement cached && !(_dicObjectCache.TryGetValue(cached.UniqueId, out object live) && ReferenceEquals(live, cached))) {
                // Example: after a component leaves Components, STObjectRemoveing drops its
                // UniqueId entry, so its old sid hit fails the check above. The sid entry is then
                // removed and find runs again.
                _dicObjectCache.Remove(sid);
                _value = _dicObjectCache.Get(sid, find);
            }
            // A null result returns null without any type check.
            if (_value == null)
                return null;
            // If the hit is not a T, throwIfTypeNotMatch decides between throwing
            // TypeArgumentException and returning null.
            var value = _value as T;
            if (value == null) {
                if (throwIfTypeNotMatch){
                    throw new TypeArgumentException($"使用sid {sid}获取的对象类型不匹配。预期类型:{typeof(T).FullName} 但实际为：{_value.GetType().FullName}");
                }
                return null;
            }
            return value;
        }
        /// <summary>
        /// 获取类型为<see cref="T"/>并且UniqueID为参数<paramref name="uid"/>指定的所有对象。
        /// 由于类型<see cref="T"/>从<see cref="STObject"/>派生，因此，在这里，只将模型在文档的集合ModelObject中查找、
        /// 构件的编号只在文档的components集合中查找。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uid">UnqiueID2</param>
        /// <returns></returns>
        public IList<T> GetObjectByUID<T>(string uid) where T : STObject {
            // Uses the same interface choice as GetObject but no cache: each call scans the
            // collection and compares UniqueId ignoring case. It can return several matches or an
            // empty list. A T with neither interface throws at once.
            if (typeof(T).GetInterface(nameof(IComponent)) != null) {
                return _components.Filter<T>(t => string.Equals(t.UniqueId, uid, StringComparison.OrdinalIgnoreCase));
            }
            if (typeof(T).GetInterface(nameof(IModel)) != null) {
                return _models.Filter<T>(t => string.Equals(t.UniqueId, uid, StringComparison.OrdinalIgnoreCase));
            }
            throw new InvalidOperationException($"类型为{typeof(T).FullName}的对象，无法通过当前方法 {nameof(GetObjectByUID)} 进行查找获得。该方法只能查找构件、模型");
        }
      
        /// <summary>
        /// Clearing each callback-built collection runs STObjectClearing, which empties the cache.
        /// The cache is also cleared directly at the end, so it ends empty whatever the callbacks
        /// did. Config, relationship and plugin config are cleared in place, not replaced. Version,
        /// FileVersion, Status and MD5 keep their values.
        /// </summary>
        void Clear() {
            _config.Clear();
            _relationship.Clear();
            _extensions.Clear();
            _materials.Clear();
            _sections.Clear();
            _loads.Clear();
            _groups.Clear();
            _storeys.Clear();
            _levels.Clear();
            _components.Clear();
            _models.Clear();  
              
            _plots.Clear();
            _description = null;
            _configOfPlugin.Clear();
            _filePath = null;
            SavedTime = DateTime.MinValue;
            _activeObject = null;
            _dicObjectCache?.Clear();
            ID = 0;
            
        }

        /// <summary>
        /// 查找符合条件的构件
        /// </summary>
        /// <param name="sid">构件的编号</param>
        public STSegment GetSegmentBySID(string sid) {
            // A null or empty sid returns null before any scan. Otherwise the result is the first
            // STSegment among the components whose SID matches ignoring case, so "b1" finds "B1".
            if (string.IsNullOrEmpty(sid))
                return null;
            return _components.OfType<STSegment>().FirstOrDefault(seg => string.Equals(seg.SID, sid, StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// 获得参数指定编号的构件
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <returns></returns>
        public IList<STSegment> GetSegmentByUID(string uniqueId) {

            // Scans the components on every call and returns a new array, which is empty when
            // nothing matches.
            return this._components.OfType<STSegment>().Filter(seg => string.Equals(seg.UniqueId, uniqueId, StringComparison.OrdinalIgnoreCase)).ToArray();
        }

        /// <summary>
        /// 遍历部件件
        /// </summary>
        /// <param name="doSomething">进行操作的动作</param>
        public void ForeachSegment(Action<STSegment> doSomething) {
            // Only components that are STSegment reach doSomething, and they arrive in collection
            // order.
            this._components.OfType<STSegment>().ForEach(doSomething);
        }

        #region IDocument 实现

        void IDocument.ExecuteTask(Action<object> onCompleted, string task, params object[] args) {
            IDocument iDoc = (IDocument)this;
            // task is matched against the two derivation task names. Any other string does
            // nothing, and onCompleted is not called by this method.
            switch (task) {
                case DocumentTask.DocumentDerivation.SimulateResolve:
                    DocumentDerivation.Simulation(iDoc, onCompleted);
                    break;
                case DocumentTask.DocumentDerivation.DoResolve:
                    DocumentDerivation.DoResolve(iDoc, onCompleted);
                    break;
            }
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 将参数指定的对象移除。项目中包含了三种类型的对象：部件、构件、其他模型（楼板、预埋板等）
        /// </summary>
        /// <param name="obj">将要移除的对象</param>
        public void RemoveElement(STObject obj) {
            // The branch is chosen by StType, not by runtime type. When the two disagree, the
            // as-casts yield null, and RemoveSTSegment, RemoveSTComponent and RemoveSTModelObject
            // then return without effect. obj must not be null, because StType is read first.
            switch (obj.StType) {
                case STType.Beam:
                case STType.Column:
                case STType.Plate:
                case STType.Brace:
                case STType.Wall:
                    RemoveSTSegment(obj as STSegment);
                    break;
                case STType.Component:
                    RemoveSTComponent(obj as STComponent);
                    break;
                // Anchors, connectors, holes and stair boards leave Components directly, without
                // the group cleanup that RemoveSTComponent does.
                case STType.Anchor:
                case STType.Connector:
                case STType.Hole:
                case STType.StairBoard:
                    Components.Remove(obj as STComponent);
                    break;
                case STType.Template:
                case STType.Stair:
                case STType.Slab:
                case STType.Others:
                    RemoveSTModelObject(obj as STModelObject);
                    break;
                // Types not listed leave the document unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 移除部件
        /// </summary>
        /// <param name="com"></param>
        void RemoveSTComponent(STComponent com) {
            // After the component is removed, its SID leaves each group's Ids and the instance
            // leaves each group's Items, so the two lists of a group stay in step. Null groups are
            // skipped.
            if (com == null)
                return;
            _components.Remove(com);
            if (_groups == null)
                return;
            foreach (var group in _groups) {
                if (group == null)
                    continue;
                group.Ids.Remove(com.SID);
                group.Items.Remove(com);
            }
        }
        /// <summary>
        /// 移除构件
        /// </summary>
        /// <param name="segment"></param>
        void RemoveSTSegment(STSegment segment) {
            // Referencing slots in models and storeys are set to null rather than removed, so list
            // counts and the positions of other entries stay unchanged. The segment itself leaves
            // the model objects, its component's segments, the groups (their ids and items) and
            // the relation table.
            if (segment == null)
                return;
            // Removing from _models runs STObjectRemoveing, which drops the segment's cache entry.
            this._models.Remove(segment);
            // A segment that has an Owner also leaves that owner's Segments list.
            segment.Owner?.Segments.Remove(segment);
            if (this._groups != null) {
                foreach (var group in this._groups) {
                    group.Ids.Remove(segment.SID);
                    group.Items.Remove(segment);
                }
            }
            // The relation table entry is removed by the segment's SID.
            this._relationship.Remove(segment.SID);
            //这种情况不大可能，json反序列执行时，先构建文档，再调用CreateSegment方法
            if (this._models != null) {
                foreach (var model in this._models) {
                    if (model == null)
                        continue;
                    var dicSeg = model.Segments;
                    if (dicSeg == null)
                        continue;
                    // Which slot lists are scanned depends on StType. Columns clear only start
                    // slots; beams and braces clear start and end slots; walls clear the four side
                    // lists, each skipped when null. Plates and other types touch no model slots.
                    switch (segment.StType) {
                        case STType.Column:
                            for (int i = 0; i < dicSeg.StartSegments.Count; i++)
                                if (dicSeg.StartSegments[i] == segment)
                                    dicSeg.StartSegments[i] = null;
                            break;
                        case STType.Beam:
                            for (int i = 0; i < dicSeg.StartSegments.Count; i++)
                                if (dicSeg.StartSegments[i] == segment)
                                    dicSeg.StartSegments[i] = null;
                            for (int i = 0; i < dicSeg.EndSegments.Count; i++)
                                if (dicSeg.EndSegments[i] == segment)
                                    dicSeg.EndSegments[i] = null;
                            break;
                        case STType.Wall:
                            if (dicSeg.LeftSegments != null) {
                                for (int i = 0; i < dicSeg.LeftSegments.Count; i++)
                                    if (dicSeg.LeftSegments[i] == segment)
                                        dicSeg.LeftSegments[i] = null;
                            }
                            if (dicSeg.RightSegments != null) {
                                for (int i = 0; i < dicSeg.RightSegments.Count; i++)
                                    if (dicSeg.RightSegments[i] == segment)
                                        dicSeg.RightSegments[i] = null;
                            }
                            if (dicSeg.TopSegments != null) {
                                for (int i = 0; i < dicSeg.TopSegments.Count; i++)
                                    if (dicSeg.TopSegments[i] == segment)
                                        dicSeg.TopSegments[i] = null;
                            }
                            if (dicSeg.BottomSegments != null) {
                                for (int i = 0; i < dicSeg.BottomSegments.Count; i++)
                                    if (dicSeg.BottomSegments[i] == segment)
                                        dicSeg.BottomSegments[i] = null;
                            }
                            break;
                        case STType.Brace:
                            for (int i = 0; i < dicSeg.StartSegments.Count; i++) {
                                if (dicSeg.StartSegments[i] == segment)
                                    dicSeg.StartSegments[i] = null;
                            }
                            for (int i = 0; i < dicSeg.EndSegments.Count; i++) {
                                if (dicSeg.EndSegments[i] == segment)
                                    dicSeg.EndSegments[i] = null;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            // Storeys are scanned only when the segment has an elevation set; otherwise the method
            // ends here.
            if (!((segment as IElevation).ElevationSetted))
                return;

            if (this._storeys != null) {
                foreach (var storey in _storeys) {
                    if (storey == null)
                        continue;
                    if (!storey.HasElevation)
                        continue;
                    // Only storeys that have an elevation and whose OwnerLevel equals the
                    // segment's Elevation are touched. All five lists of such a storey are
                    // scanned, whatever the segment's type. For example, a segment whose Elevation
                    // equals the OwnerLevel of two storeys is blanked in those two storeys only.
                    if (!Equals(storey.OwnerLevel, (segment as IElevation).Elevation))
                        continue;
                    if (storey.Beams != null) {
                        for (int i = 0; i < storey.Beams.Count; i++) {
                            if (storey.Beams[i] == segment)
                                storey.Beams[i] = null;
                        }
                    }
                    if (storey.Braces != null) {
                        for (int i = 0; i < storey.Braces.Count; i++) {
                            if (storey.Braces[i] == segment)
                                storey.Braces[i] = null;
                        }
                    }
                    if (storey.Columns != null) {
                        for (int i = 0; i < storey.Columns.Count; i++) {
                            if (storey.Columns[i] == segment)
                                storey.Columns[i] = null;
                        }
                    }
                    if (storey.Plates != null) {
                        for (int i = 0; i < storey.Plates.Count; i++) {
                            if (storey.Plates[i] == segment)
                                storey.Plates[i] = null;
                        }
                    }
                    if (storey.Walls != null) {
                        for (int i = 0; i < storey.Walls.Count; i++) {
                            if (storey.Walls[i] == segment)
                                storey.Walls[i] = null;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// 移除模型
        /// </summary>
        /// <param name="obj"></param>
        void RemoveSTModelObject(STModelObject obj) {
            // Returns at once for a null object. After the object is removed, plots whose
            // ParentUnqiueID equals its UniqueId (compared with ==, so case counts) are removed
            // too. ToList snapshots the matches first, so Plots is not changed while the query
            // over it is being enumerated.
            if (obj == null || this._models == null)
                return;
            _models.Remove(obj);
            _plots.Where(plts => plts.ParentUnqiueID == obj.UniqueId).ToList().ForEach(t => Plots.Remove(t));
        }
        /// <summary>
        /// 将另一个文档与当前文档进行融合。融合操作不会对'另一个解构对象'另一个文档'进行任何操作，所有在融合时创建的ST对象，都是新的对象，
        /// 不与另一个文档共享引用
        /// </summary>
        /// <param name="other">另一个文档</param>
        /// <returns></returns>
        void IDocument.Merger(IDocument other) {
            // other is cast to Document, so any other IDocument implementation throws
            // InvalidCastException here.
            DocumentTranslator.Merger(this, (Document)other);  
        }
        void IDocument.Offset(GeVector3d offset) {
            DocumentTranslator.Offset(this, offset);
        }

        #endregion

        /// <summary>
        /// Stores obj under its UniqueId even when another instance held that key. Removing before
        /// Add keeps Add from throwing on an existing key. Holding the current instance also lets
        /// GetObject's staleness check accept a sid entry that points to it.
        /// </summary>
        public void UpdateCache(STObject obj) {
            if (_dicObjectCache == null) {
                _dicObjectCache = new Dictionary<string, object>();
            }
            _dicObjectCache.Remove(obj.UniqueId);
            _dicObjectCache.Add(obj.UniqueId, obj);
        }
        /// <summary>
        /// Returns the whole document as XML from XmlContractSerializer, the same serializer that
        /// Export uses before compressing. The serialization result is not read.
        /// </summary>
        public override string ToString() {
            var serializer = new XmlContractSerializer(typeof(Document));
            serializer.Serialize(this, out string raw, out SerializationResult serializationResult);
            return raw;
        }
    }
}
