/*
 * Represents a raft foundation that derives from STFoundationBeam but lists the rebar and segment
 * interfaces again. Because of this, its own explicit members replace the inherited ones whenever
 * they are called through those interfaces. Unlike its base, it keeps RInput and ROutput as plain
 * auto-properties and creates an STFoundationSPlineBaseContext for rebar work.
 */
namespace RENLATIA.SydeTro.Base
{
    using Base.Rebar;
    using RENLATIA.SydeTro.Specialized;
    using Framework;
    using RENLATIA.SydeTro.Rebar;
    using Section;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using XcGeometry;


    /// <summary>
    /// 筏基础
    /// </summary>
    public class STFoundationSPline : STFoundationBeam, ISegmentNeedRebar, ISTSegment, IElement, ISectionElement, INeedRebar
    {
        private int _BPT;

        /// <summary>
        /// Separate from the base class's private _IsLocked, so a flag set through INeedRebar on
        /// this type is not seen by the inherited implementation.
        /// </summary>
        private bool _IsLocked;
        #region 成员/属性/索引

        /// <summary>
        /// This is never assigned in this class, so InvokePropertyChanged here does nothing while it
        /// stays null.
        /// </summary>
        private STOutputData<STFoundationSPlineRInput, STFoundationSPlineROutput> _objSTOutputData;
        bool INeedRebar.IsLocked
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _IsLocked;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _IsLocked = value;
            }
        }
        STComponent ISTSegment.Owner { get { return Owner; } }

        Utils.ControledObservableCollection<STSegment> ISTSegment.Parts { get { return Parts; } }

        AccurateCollection INeedRebar.RAccurate { get; set; }

        #endregion

        #region Interface

        /// <summary>
        /// A plain stored value, not linked to the inherited RebarInput or its holder, so setting
        /// one does not change the other.
        /// </summary>
        BaseInput INeedRebar.RInput { get; set; }

        BaseInput INeedRebar.RInputOriginally { get; set; }

        BaseInput INeedRebar.RInputOriginallyOld { get; set; }

        /// <summary>
        /// Like RInput, stored here and independent of the inherited RebarOutput.
        /// </summary>
        BaseOutput INeedRebar.ROutput { get; set; }

        #endregion

        #region 构造和析构

        /// <summary>
        ///
        /// </summary>
        public STFoundationSPline()
        {
        }

        #endregion

        #region Interface

        BaseContext INeedRebar.CreateRebarContext()
        {
            // Builds a new raft-specific context on every call.
            return new STFoundationSPlineBaseContext(this);
        }

        GePoint3d ISTSegment.GetEndPoint(int index)
        {
            // The int 0 converts to 0.0, so the call takes the same form as in the base class.
            return GeometryFactory.InstanceSTBeamAnalysisService.GetLineSegment(this, index == 0 ? 0 : Length, 0.0, 0.0);
        }

        GePoint3d ISTSegment.GetEndPointPure(int index)
        {
            // Index 0 gives the start point; any other index gives the end point.
            return new GePoint3d(index == 0 ? ReferencedLine.StartPoint.X : ReferencedLine.EndPoint.X,
                index == 0 ? ReferencedLine.StartPoint.Y : ReferencedLine.EndPoint.Y);
        }

        SectionBase INeedRebar.GetSection()
        {
            return Section;
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            if (_objSTOutputData != null)
                _objSTOutputData[property] = null;
        }
        #endregion

    }
}
