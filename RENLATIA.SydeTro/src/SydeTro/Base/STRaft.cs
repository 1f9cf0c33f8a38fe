/*
 * Pile-raft foundation element: it extends STFloor and implements ISegmentNeedRebar, whose base
 * interface INeedRebar supplies the RInput, ROutput, RAccurate, CreateRebarContext and GetSection
 * members implemented explicitly here. Its public surface exposes typed reinforcement input and
 * output (STRaftRInput, STRaftROutput), dead and live loads tagged for the raft property form,
 * ring counts, cover height, a lock flag and footing properties. The class is sealed and
 * [Serializable], so every private field below belongs to its runtime-serialized state.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Base.Rebar;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Specialized;
using ProtectedDeleteAttribute = PvLogiciels.dotNetProtector.Runtime.ProtectedDelete;


namespace RENLATIA.SydeTro.Base
{
    /// <summary>
    /// 桩筏基础
    /// </summary>
    [Serializable]
    public sealed class STRaft : STFloor, ISegmentNeedRebar
    {
        #region 受保护的字段
        
        /// <summary>
        /// Ring counts and cover height are held as int, so assigning a fractional value needs an
        /// explicit cast, which truncates (2.7 becomes 2).
        /// </summary>
        private int _LLong;
        private int _LShort;
        private int _bpt;
        private double _deadLoad;
        private double _liveLoad;
        private bool _routLocked;
        private STFootingProperty _fps;
        /// <summary>
        /// Generic holder typed on the raft input and output pair; as a field of a [Serializable]
        /// class, the holder and the instances it keeps must be serializable, or serialization
        /// throws SerializationException.
        /// </summary>
        private STInputData<STRaftRInput, STRaftROutput> _combiner;

        #endregion
        
        #region 公有属性
        
        /// <summary>桩配筑信息</summary>
        public STFootingProperty FPS { [ProtectedDelete] get { return default(STFootingProperty); } [ProtectedDelete] set { } }

        /// <summary>恒载</summary>
        [XmlEm] [FormDoc("恒载", ST.ModelData.Convert_ElementPropertyRaft)]
        public double DeadLoad { [ProtectedDelete] get { return default(double); } [ProtectedDelete] set { } }

        /// <summary>活载</summary>
        [XmlEm] [FormDoc("活载", ST.ModelData.Convert_ElementPropertyRaft)]
        public double LiveLoad { [ProtectedDelete] get { return default(double); } [ProtectedDelete] set { } }

        /// <summary>长向构造圈数</summary>
        public int LLong { [ProtectedDelete] get { return default(int); } [ProtectedDelete] set { } }
        /// <summary>短向构造圈数</summary>
        public int LShort { [ProtectedDelete] get { return default(int); } [ProtectedDelete] set { } }
        /// <summary>保护层高度</summary>
        public int BPT { [ProtectedDelete] get { return default(int); } [ProtectedDelete] set { } }
        /// <summary>是否已锁定筏板范围</summary>
        public bool IsLocked { [ProtectedDelete] get { return default(bool); } [ProtectedDelete] set { } }
        /// <summary>筏板配筋输入参数</summary>
        public STRaftRInput RebarInput { [ProtectedDelete] get { return default(STRaftRInput); } [ProtectedDelete] set { } }

        /// <summary>筏板配筋输出参数</summary>
        public STRaftROutput RebarOutput { [ProtectedDelete] get { return default(STRaftROutput); } [ProtectedDelete] set { } }
        #endregion

        #region ISegmentNeedRebar 接口实现

        /// <summary>
        /// These members are explicit implementations, reachable only through an INeedRebar or
        /// ISegmentNeedRebar reference and not on an STRaft variable, so code holding a raft uses
        /// RebarInput and RebarOutput. Because they are typed BaseInput and BaseOutput, their
        /// setters accept any input or output type, not only the raft types.
        /// </summary>
        BaseInput INeedRebar.RInput { [ProtectedDelete] get { return default(BaseInput); } [ProtectedDelete] set { } }
        BaseInput INeedRebar.RInputOriginally { [ProtectedDelete] get { return default(BaseInput); } [ProtectedDelete] set { } }
        BaseInput INeedRebar.RInputOriginallyOld { [ProtectedDelete] get { return default(BaseInput); } [ProtectedDelete] set { } }
        BaseOutput INeedRebar.ROutput { [ProtectedDelete] get { return default(BaseOutput); } [ProtectedDelete] set { } }
        AccurateCollection INeedRebar.RAccurate { [ProtectedDelete] get { return default(AccurateCollection); } [ProtectedDelete] set { } }

        #endregion
        
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        [ProtectedDelete]
        public STRaft() { }
        #endregion
        
        #region public override

        /// <summary>
        /// Overrides object.ToString, so display and debugging output of a raft use this text.
        /// </summary>
        [ProtectedDelete]
        public override string ToString() { return default(string); }
        #endregion
        
        #region ISegmentRebarNeed 接口实现

        /// <summary>
        /// Explicit ISegmentNeedRebar member taking an ISegmentNeedRebarProperty, callable only
        /// through an interface reference.
        /// </summary>
        [ProtectedDelete]
        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property) { }

        [ProtectedDelete]
        BaseContext INeedRebar.CreateRebarContext() { return default(BaseContext); }
        /// <summary>
        /// SectionBase is written fully qualified because this file does not import
        /// RENLATIA.SydeTro.Section.
        /// </summary>
        [ProtectedDelete]
        RENLATIA.SydeTro.Section.SectionBase INeedRebar.GetSection() { return default(RENLATIA.SydeTro.Section.SectionBase); }
        #endregion
    }
}
