/*
 * Base type for one segment of a structural member such as a wall, column, beam, brace or floor,
 * and the XmlInclude attributes let the XML serializer read and write each listed derived type
 * through an STSegment reference. A segment holds its geometry settings, material and a collection
 * of part segments, and it refers to its section only through a non-serialized field plus the
 * SectionName key. After deserialization, OnDeserialize finds the section again by matching that
 * key against the document's sections and passes the document on to every part. Two private nested
 * helpers enumerate the parts and merge part collections during synchronization. STTypeTools adds
 * extension methods on STType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using System.Threading;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro
{
    /// <summary>
    ///     构件分段基类
    ///     表示 <see cref="STComponent"/> 中的一段构件 
    ///     部分构件（如墙体）由连续的多段构件组成（称为部件）
    ///     大部分构件则仅有一段
    ///     目前大致的分类：
    ///     墙体
    ///     圆柱
    ///     矩形柱
    ///     梁
    ///     二柱斜撑
    ///     四柱斜撑
    ///     代码的使用：注意以下区别  
    ///     <![CDATA[
    ///         public class Test
    ///         {
    ///             void Test(STSegment obj)
    ///             {
    ///                 if(obj is STWall)
    ///                 {
    ///                     Parts.Clear();
    ///                 }
    ///                 if(obj.IsPart)
    ///                 {
    ///                     // ...
    ///                 }        
    ///             } 
    ///         }
    ///     ]]>
    /// </summary>
    [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallC))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Floor.STFloorC))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Column.Round.STColumnCRound))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallColumn))]
    [XmlInclude(typeof(STBeam))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Brace.Rect.STBraceCRect))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallSimple))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWall))]
    [XmlInclude(typeof(STColumn))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Column.Cross.STColumnCCross))]
    [XmlInclude(typeof(STFloor))]
    [XmlInclude(typeof(STBrace))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Column.Rect.STColumnCRect))]
    [XmlInclude(typeof(RENLATIA.SydeTro.Beam.Rect.STBeamCRect))]
    public abstract class STSegment : STModelObject, ISTSegment, IElement, ISectionElement, IElementContainer, IElevation
    {
        #region Nested Type

        /// <summary>
        /// 子构件列表
        /// 子构件会被递归列入并返回。
        /// </summary>
        private sealed class SegementList : IEnumerable<IElement>, IEnumerator<IElement>
        {
            #region Fields

            /// <summary>
            /// Element handed out by the last successful MoveNext; it keeps that value after the
            /// sequence ends.
            /// </summary>
            private IElement _Current;
            /// <summary>
            /// Iterator state: 0 means not yet started, 1 running, 2 an item has just been yielded,
            /// -1 finished or disposed; -2 is the only state in which GetNext hands out this same
            /// object.
            /// </summary>
            private int _State;
            /// <summary>
            /// Id of the creating thread, so that GetNext only reuses this instance on that thread
            /// and any other thread gets a fresh copy.
            /// </summary>
            private int _TheadId;
            /// <summary>
            /// Segment whose Parts collection is walked; it must be set before the first MoveNext,
            /// because state 0 reads its _Parts without a null check on the segment itself.
            /// </summary>
            public STSegment _NextSTSegment;
            public STSegment _CurrentSTSegment;

            /// <summary>
            /// Enumerator over the parts collection, held open between MoveNext calls and disposed
            /// once the walk ends.
            /// </summary>
            public IEnumerator<STSegment> STSegments;

            #endregion

            #region Constructors

            /// <summary>
            /// The starting state comes from the caller: GetNext passes 0 so that the copy can
            /// start enumerating at once.
            /// </summary>
            [DebuggerHidden]
            public SegementList(int __state)
            {
                this._State = __state;
                this._TheadId = Thread.CurrentThread.ManagedThreadId;
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gives back the cached element without moving, so reading it twice returns the same
            /// part.
            /// </summary>
            public IElement Current
            {
                get
                {
                    IElement result;
                    result = this._Current;
                    return result;
                }
            }

            object IEnumerator.Current
            {
                get
                {
                    return this._Current;
                }
            }

            #endregion

            #region Public Methods and Operators

            /// <summary>
            /// The generic and non-generic GetEnumerator both go through GetNext and share its rule
            /// for reuse or copying.
            /// </summary>
            public IEnumerator<IElement> GetEnumerator()
            {
                IEnumerator<IElement> result;
                result = this.GetNext();
                return result;
            }

            /// <summary>
            /// Goes through Next, which wraps GetNext, so foreach over the non-generic interface
            /// behaves the same as over IEnumerable&lt;IElement&gt;.
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.Next();
            }

            /// <summary>
            /// Disposal only does work while a walk is in progress (state 1 or 2); an iterator that
            /// has not started or has already finished is left as it is.
            /// </summary>
            public void Dispose()
            {
                this.m_mthDispose();
            }

            /// <summary>
            /// Each call moves forward one part; once it returns false, every later call also
            /// returns false because the state stays at -1.
            /// </summary>
            public bool MoveNext()
            {
                bool result;
                result = this.MoveToNext();
                return result;
            }

            /// <summary>
            /// Reset does nothing, so a finished iterator cannot be restarted; callers must call
            /// GetEnumerator again to walk the parts a second time.
            /// </summary>
            public void Reset()
            {
            }

            #endregion

            #region Methods

            /// <summary>
            /// Marks the iterator as finished before it releases the inner enumerator, so a
            /// MoveNext made later returns false and does not touch the disposed enumerator.
            /// </summary>
            private void m_Dispose()
            {
                this._State = -1;
                if (this.STSegments != null)
                {
                    this.STSegments.Dispose();
                }
            }

            /// <summary>
            /// Yields the entries of _NextSTSegment._Parts in collection order, one per call. For a
            /// segment with parts A and B, the calls return true (A), true (B), then false, and the
            /// state goes 0 to 2, 2 to 2, then -1.
            /// </summary>
            private bool MoveToNext()
            {
                try
                {
                    switch (this._State)
                    {
                        // First call: the state is set to -1 right away, so an early return leaves
                        // the iterator finished.
                        case 0:
                            this._State = -1;
                            // A segment with a null parts collection yields nothing rather than
                            // throwing.
                            if (this._NextSTSegment._Parts == null)
                            {
                                return false;
                            }
                            // The inner enumerator is only created on the first MoveNext, so
                            // changes made to the collection before that point are still seen.
                            this.STSegments = this._NextSTSegment._Parts.GetEnumerator();
                            this._State = 1;
                            break;
                        // Coming back after a yielded item, the state goes back to running and the
                        // loop carries on with the inner enumerator.
                        case 2:
                            this._State = 1;
                            break;
                        // States -1 and 1 land here, so calls made after the end, or while another
                        // call is still in progress, simply return false.
                        default:
                            return false;
                    }
                    // Both the typed field and the IElement field are updated, so Current and
                    // GetCurrent agree on the part just yielded.
                    if (this.STSegments.MoveNext())
                    {
                        this._CurrentSTSegment = this.STSegments.Current;
                        this._Current = this._CurrentSTSegment;
                        this._State = 2;
                        return true;
                    }
                    // The end of the inner sequence closes the iterator at once, without waiting
                    // for the caller to dispose it.
                    this.m_Dispose();
                    return false;
                }
                catch
                {
                    // If the inner enumerator throws, it is released first and the exception then
                    // goes on unchanged to the caller.
                    this.m_mthDispose();
                    throw;
                }
            }

            [DebuggerHidden]
            private IEnumerator Next()
            {
                IEnumerator result;
                result = this.GetNext();
                return result;
            }

            [DebuggerHidden]
            private IElement GetCurrent()
            {
                IElement result;
                result = this._Current;
                return result;
            }

            /// <summary>
            /// Reuses this instance only on the creating thread and only while the state is -2; in
            /// every other case a new iterator over the same segment is returned, so two loops over
            /// one SegementList do not share a position.
            /// </summary>
            [DebuggerHidden]
            private IEnumerator<IElement> GetNext()
            {
                IEnumerator<IElement> result;
                if (Thread.CurrentThread.ManagedThreadId == this._TheadId && this._State == -2)
                {
                    this._State = 0;
                    result = this;
                    return result;
                }
                // The copy takes only the segment, not the position or the inner enumerator, so it
                // always starts from the first part.
                result = new SegementList(0)
                {
                    _NextSTSegment = this._NextSTSegment
                };
                return result;
            }

            /// <summary>
            /// Cleanup for a disposal in the middle of a walk: it reads the state first, because
            /// calling m_Dispose when nothing is open is not needed.
            /// </summary>
            private void m_mthDispose()
            {
                int state = this._State;
                if (state != 1 && state != 2)
                {
                    return;
                }
                // The work sits in a finally block, so m_Dispose still runs even if the thread is
                // aborted at this point.
                try
                {
                }
                finally
                {
                    this.m_Dispose();
                }
            }

            #endregion
        }

        #endregion

        #region Fields

        /// <summary>
        ///     构件所属截面
        /// </summary>
        [NonSerialized] protected SectionBase _section;

        /// <summary>
        ///     构件的层号索引
        /// </summary>
        private int _Index;

        /// <summary>
        ///     构件的角度
        /// </summary>
        private double _Angle;

        /// <summary>
        ///     构件所属截面名称
        /// </summary>
        public string _SectionName;

        /// <summary>
        ///     构件类型
        /// </summary>
        private STType _STType;

        /// <summary>
        /// 构件的横着向的对齐方式。
        /// </summary>
        private AlignHorizontal _AlignHorizontal;

        /// <summary>
        /// 构件的垂直方向的对齐方式。
        /// </summary>
        private AlignVertical _AlignVertical;

        /// <summary>
        ///     构件的部件长度
        ///     主要适用于墙体。
        /// </summary>
        private ControledObservableCollection<STSegment> _Parts;

        /// <summary>
        ///     构件材料
        /// </summary>
        private MaterialBase _Material;

        /// <summary>
        ///     构件的所有者
        /// </summary>
        [NonSerialized] private STComponent _Owner;

        /// <summary>
        ///     标识是否已展开
        /// </summary>
        [NonSerialized] private bool _VMExplandedj;

        /// <summary>
        /// Offsets are held per segment, apart from the owning component; SetOffset is the virtual
        /// entry point for setting them.
        /// </summary>
        private double _OffsetX;

        private double _OffsetY;

        /// <summary>
        /// Static delegate slot, typed to map a synchronized object to a string key, as GetSID
        /// does.
        /// </summary>
        private static Func<SynchronizeObject, string> funSyncObject;

        #endregion


        #region Constructors

        /// <summary>
        ///     构造函数
        /// </summary>
        protected STSegment()
        {
            // Each new segment starts with an empty parts collection; most member kinds keep it
            // empty, and walls fill it with their pieces.
            _Parts = new ControledObservableCollection<STSegment>();
        }

        #endregion

        /// <summary>
        /// Matches a section by its HashKey against SectionName; OnDeserialize uses this to find
        /// the section again, so SectionName must hold a HashKey and not any other key.
        /// </summary>
        private bool CheckSectName(SectionBase p_obj)
        {
            return p_obj.HashKey == SectionName;
        }

        /// <summary>
        /// Predicate holder that matches sections by SectionKey, which is a different property from
        /// the HashKey used by CheckSectName.
        /// </summary>
        private sealed class SectionBaseCheckKey
        {
            public string strKey;

            public bool CheckKey(SectionBase p_obj)
            {
                return p_obj.SectionKey == strKey;
            }
        }

        /// <summary>
        /// Key selector for synchronization; it casts without checking, so passing anything other
        /// than an STSegment throws InvalidCastException.
        /// </summary>
        private static string GetSID(SynchronizeObject p_obj)
        {
            return ((STSegment)p_obj).SID;
        }


        /// <summary>
        ///     Section类型属性发生改变事件处理函数
        /// </summary>
        /// <param name="p_obj"> 事件发送者 </param>
        /// <param name="args"> 事件参数 </param>
        private void TimeStampUpdate(object p_obj, PropertyChangedEventArgs args)
        {
            // Event handler form of TimeStampUpdate: it ignores the sender and the property name,
            // so any change that is raised updates the timestamp.
            TimeStampUpdate();
        }

        #region Public Methods and Operators

        /// <summary>
        /// 设置属性变化事件
        /// </summary>
        internal void m_PropertyChanged()
        {
            throw new ApplicationException();
        }


        /// <summary>
        /// 获取构件端点坐标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual GePoint3d GetEndPoint(int index)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 只获取一个方向的端点坐标
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual GePoint3d GetEndPointOnlyLine(int index)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 获取构件端点坐标(纯粹的)
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual GePoint3d GetEndPointPure(int index)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 比较是否相等。
        /// </summary>
        /// <param name="obj"> 要比较的构件对象 </param>
        /// <returns> 如果相等则返回true, 否则返回false。 </returns>
        public override bool IsEquals(object obj)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 当序列化之后发生   
        /// </summary>
        /// <param name="doc"></param>
        protected override void OnDeserialize(IDocument doc)
        {
            // The section is found again by the key kept in SectionName, and the parts are bound
            // to the same document.
            base.OnDeserialize(doc);
            // The lookup only runs when no section is linked yet, so a section set before
            // deserialization is kept; the first section whose HashKey equals SectionName wins,
            // and with no match _section stays null.
            if (doc != null && doc.Sections != null && _section == null)
            {
                foreach (var section in doc.Sections)
                {
                    if (CheckSectName(section))
                    {
                        _section = section;
                        break;
                    }
                }
            }
            // Every part gets the same document through IElement.OnDeserialized, so parts of a
            // wall restore their own sections and nested parts in the same pass.
            if (_Parts != null)
            {
                foreach (IElement part in _Parts)
                    part.OnDeserialized(doc);
            }
        }

        /// <summary>
        /// 添加Part时触发此操作。
        /// </summary>
        /// <param name="list"> Part所在的列表 </param>
        /// <param name="part"> 要添加的Part </param>
        /// <param name="index"> Part将要添加的位置 </param>
        protected virtual bool OnPartAdding(IList<STSegment> list, STSegment part, int index)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     与另外一个构件同步。
        /// </summary>
        /// <param name="obj"> 作为源对象的构件 </param>
        /// <param name="mode"> 同步模式 </param>
        /// <returns> 构件是否被修改 </returns>
        protected override bool OnSynchronizing(SynchronizeObject obj, SynchronizeObject.SyncMode mode)
        {
            throw new ApplicationException();
        }

        /// <summary>
        ///     对象种类: the member kind its category gives; Others for any other category.
        /// </summary>
        public override STType StType
        {
            get
            {
                // Maps the category to a coarse member kind. For example, Category.IWall gives
                // STType.Wall and Category.Floor gives STType.Plate. This value is computed from
                // the category, unlike the stored STType property further down.
                switch (Category)
                {
                    case Category.Beam: return STType.Beam;
                    case Category.Column: return STType.Column;
                    case Category.Floor: return STType.Plate;
                    case Category.Brace: return STType.Brace;
                    // Three wall categories fall through to one case and all report STType.Wall.
                    case Category.Wall:
                    case Category.IWall:
                    case Category.WallBody: return STType.Wall;
                    default: return STType.Others;
                }
            }
        }

        /// <summary>
        ///     配筋输入: the segment's current rebar input; null when it carries no rebar.
        /// </summary>
        RENLATIA.SydeTro.Rebar.BaseInput ISTSegment.RebarInput
        {
            // The rebar input is read through INeedRebar; a segment type that does not implement
            // that interface reports null instead of throwing.
            get { return (this as RENLATIA.SydeTro.Rebar.INeedRebar)?.RInput; }
        }

        /// <summary>
        ///     派发约束或同步相关的改变通知。
        /// </summary>
        public void InvokePropertyChanged(PropertyNotification notification)
        {
            // The property name sent is the notification's ToString text, so listeners have to
            // compare against that text form.
            InvokePropertyChanged(notification.ToString());
        }

        /// <summary>
        ///     为本段新建指定类型的配筋上下文。
        /// </summary>
        /// <typeparam name="T"> 上下文类型, made from the segment it works on </typeparam>
        protected T CreateRebarContext<T>() where T : RENLATIA.SydeTro.Rebar.BaseContext
        {
            // Builds the context by reflection and passes this segment as the only constructor
            // argument, so T needs a public constructor that accepts this segment's type;
            // otherwise Activator throws MissingMethodException.
            return (T)Activator.CreateInstance(typeof(T), this);
        }

        /// <summary>
        ///     本段的配筋上下文。
        /// </summary>
        /// <typeparam name="T"> 上下文类型 </typeparam>
        /// <returns> A new context of that kind made by the segment; null when it makes none. </returns>
        public T GetContext<T>() where T : RENLATIA.SydeTro.Rebar.BaseContext
        {
            // Returns null in two cases: the segment does not implement INeedRebar, or the context
            // it creates is not a T.
            return (this as RENLATIA.SydeTro.Rebar.INeedRebar)?.CreateRebarContext() as T;
        }

        /// <summary>
        ///     为一组钢筋数据派发改变通知。
        /// </summary>
        /// <param name="property"> 改变的钢筋数据 </param>
        public void InvokePropertyChanged(RENLATIA.SydeTro.Specialized.ISegmentNeedRebarProperty property)
        {
            // As with the notification overload, the changed rebar property is announced under its
            // ToString text.
            InvokePropertyChanged(property.ToString());
        }

        void ISectionElement.UpdateSectionName()
        {
            // Copies the linked section's HashKey into SectionName, or null when no section is
            // linked, so that CheckSectName can find the same section after the next
            // deserialization.
            _SectionName = _section == null ? null : _section.HashKey;
        }

        /// <summary>
        /// 设置独立偏移
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public virtual void SetOffset(GeVector3d start, GeVector3d end)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 交换构件方向
        /// </summary>
        public override void Swap()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 把构件所有的部分拆分出来，转换为部件列表。
        /// </summary>
        /// <returns></returns>
        public IList<STSegment> ToPartList()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 查看构件对象信息
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 该构件做坐标变换
        /// </summary>
        /// <param name="offset"></param>
        public override void Transform(GeVector3d offset)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 更新数据。
        /// <seealso cref="STModelObject"/>
        /// </summary>
        /// <param name="obj"> 构件对象 </param>
        public override bool Update(STModelObject obj)
        {
            throw new ApplicationException();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// 构件的横着向的对齐方式。
        /// </summary>
        public AlignHorizontal AlignHorizontal
        {
            get
            { return _AlignHorizontal; }

            set
            { _AlignHorizontal = value; }
        }

        /// <summary>
        /// 构件的垂直方向的对齐方式。
        /// </summary>
        public AlignVertical AlignVertical
        {
            get
            { return _AlignVertical; }

            set
            { _AlignVertical = value; }
        }

        /// <summary>
        ///     构件的角度
        /// </summary>
        public double Angle
        {
            get
            { return _Angle; }

            set
            { _Angle = value; }
        }

        /// <summary>
        ///     构件的层号索引
        /// </summary>
        public int Index
        {
            get
            { return _Index; }

            set
            { _Index = value; }
        }

        /// <summary>
        /// 指示当前构件是否是部分构件（墙体分段时形成的构件）
        /// </summary>
        public bool IsPart
        {
            get
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// 构件的材质。
        /// </summary>
        public MaterialBase Material
        {
            get
            { return _Material; }

            set
            { _Material = value; }
        }

        /// <summary>
        ///     构件的部件长度
        ///     主要适用于墙体。
        /// </summary>
        public ControledObservableCollection<STSegment> Parts
        {
            get
            { return _Parts; }

            set
            { _Parts = value; }
        }

        IEnumerable<IElement> IElementContainer.SubElements
        {
            get
            {
                // Falls back to an empty array when Parts has been set to null, so callers that
                // walk sub-elements never get null.
                return _Parts ?? (IEnumerable<IElement>)new IElement[0];
            }
        }

        /// <summary>
        ///     构件所属截面
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public virtual SectionBase Section
        {
            get
            { return _section; }

            set
            { _section = value; }
        }

        /// <summary>
        /// 截面高度(取自截面); 0 without a section.
        /// </summary>
        [XmlIgnore]
        public double Height => Section == null ? 0 : Section.Height;

        /// <summary>
        /// 截面是否是公用的。
        /// </summary>
        public virtual bool SectionIsShared
        {
            get
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        ///     构件所属截面名称
        /// </summary>
        public string SectionName
        {
            get
            { return _SectionName; }

            set
            { _SectionName = value; }
        }

        /// <summary>
        ///     构件类型
        /// </summary>
        public virtual STType STType
        {
            get
            { return _STType; }

            set
            { _STType = value; }
        }

        /// <summary>
        /// X 方向的偏移坐标（独立于组件）
        /// </summary>
        public double OffsetX
        {
            get { return _OffsetX; }
            set { _OffsetX = value; }
        }

        /// <summary>
        /// Y 方向的偏移坐标（独立于组建）
        /// </summary>
        public double OffsetY
        {
            get { return _OffsetY; }
            set { _OffsetY = value; }
        }

        /// <summary>
        ///     构件的所有者
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public STComponent Owner
        {
            get
            { return _Owner; }

            internal set
            { _Owner = value; }
        }

        /// <summary>
        /// Nullable so that "never set" can be told apart from an elevation of 0; it is not
        /// serialized, so a deserialized segment starts unset.
        /// </summary>
        [NonSerialized] private double? _elevation;

        /// <summary>
        ///     所在标高：the elevation of the storey that lists the segment; 0 until it is set.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public double Elevation
        {
            // Reads 0 while unset; callers that need to tell this apart from a real zero elevation
            // should check ElevationSetted.
            get { return _elevation ?? 0; }
            set { _elevation = value; }
        }

        /// <summary>
        ///     Whether Elevation has been set.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public bool ElevationSetted => _elevation.HasValue;

        /// <summary>
        ///     标识是否已展开
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        public bool VMExplanded
        {
            get
            { return _VMExplandedj; }

            set
            { _VMExplandedj = value; }
        }

        public string VMName
        {
            get
            {
                throw new ApplicationException();
            }
        }

        #endregion

        #region Nested Type

        /// <summary>
        /// 用于计算同步的内部类
        /// </summary>
        private sealed class STSegmentInternal
        {
            #region Fields

            public SynchronizeObject.SyncMode _SyncMode;
            private static Func<STSegment, string> _funString;
            private static Func<STSegment, STSegment, bool> _funBool;
            private static Func<STSegment, STSegment> _funSTSegment;

            #endregion

            #region Methods

            /// <summary>
            /// Copies a segment by XML serialization and then links the copy to the source's
            /// Material object, so both refer to one material instead of separate copies.
            /// </summary>
            private static STSegment CopySTSegement(STSegment p_obj)
            {
                STSegment result =
                    SerializeHelper.CloneFromXMLSerialize<STSegment>(p_obj);
                if (result != null)
                {
                    STSegment copy = result;
                    STSegment source = p_obj;
                    // Runs only when cloning returned an object, so a null clone is passed back as
                    // null.
                    copy.Material = source.Material;
                }
                return result;
            }

            /// <summary>
            /// Item-level sync always uses Increment mode, whatever _SyncMode holds; _SyncMode only
            /// reaches the collection-level call.
            /// </summary>
            private static bool Synchronize(STSegment p_obj, STSegment p_ObjST)
            {
                bool result;
                result = p_obj.Synchronize(
                    p_ObjST, SynchronizeObject.SyncMode.Increment);
                return result;
            }

            /// <summary>
            /// Returns whether anything changed. Segment collections are merged item by item, keyed
            /// on SID; any other object is synchronized directly with _SyncMode.
            /// </summary>
            public bool SynchronizeCollection_Incrementb(
                SynchronizeObject p_obj, SynchronizeObject syncObj)
            {
                bool result = false;
                if (p_obj is ControledObservableCollection<STSegment>)
                {
                    ControledObservableCollection<STSegment> items =
                        (ControledObservableCollection
                        <STSegment>)p_obj;
                    // The source is cast to the same collection type without a check, so a source
                    // of another type throws InvalidCastException here.
                    ControledObservableCollection<STSegment> syncItems = (ControledObservableCollection
                        <STSegment>)syncObj;
                    // The three delegates are made on first use and then cached in static fields,
                    // so later merges reuse them.
                    if (_funString == null)
                    {
                        _funString = SID;
                    }
                    if (_funBool == null)
                    {
                        _funBool = Synchronize;
                    }
                    if (_funSTSegment == null)
                    {
                        _funSTSegment = CopySTSegement;
                    }
                    // The utility is given the SID key selector, the incremental item sync and the
                    // copy function, and it reports changes through the ref result flag.
                    ControledObservableCollectionSyncUtils.
                        SynchronizeCollection_Increment(
                        items, syncItems, _SyncMode, ref result, _funString,
                        _funBool, _funSTSegment, true, false);
                    return result;
                }
                // Non-collection objects use their own Synchronize with the mode this helper
                // carries.
                result = p_obj.Synchronize(syncObj, _SyncMode);
                return result;
            }

            /// <summary>
            /// Key selector used to match parts across collections by SID during the merge.
            /// </summary>
            private static string SID(STSegment p_obj)
            {
                return p_obj.SID;
            }

            #endregion
        }

        #endregion
    }

    /// <summary>
    ///     构件类型帮助类
    /// </summary>
    public static class STTypeTools
    {
        /// <summary>
        ///     获得构件昵称
        /// </summary>
        /// <param name="stType"> <see cref="STType" /> 结构</param>
        /// <returns> 返回昵称 </returns>
        public static string NickName(this STType stType)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 返回标识符
        /// </summary>
        /// <param name="stType"></param>
        /// <returns></returns>
        public static string ToIdentifier(this STType stType)
        {
            throw new ApplicationException();
        }
    }
}
