/*
 * Represents a strip foundation beam that takes part in rebar handling through the segment and
 * rebar interfaces. Its typed rebar input and output live in an STInputData holder created in the
 * constructor. The interface RInput and ROutput route through the same typed properties, with a
 * cast on set. Geometry requests go to the beam analysis service or to the inherited
 * ReferencedLine, and InvokePropertyChanged clears the holder's entry for a changed property.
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
    /// 条形基础梁
    /// </summary>
    public class STFoundationBeam : STFoundationBeamBase, ISegmentNeedRebar, ISTSegment, IElement, ISectionElement, INeedRebar
    {
        /// <summary>
        /// Backs INeedRebar.IsLocked for this class; a subclass that re-implements INeedRebar keeps
        /// its own flag.
        /// </summary>
        private bool _IsLocked;
        /// <summary>
        /// The rebar input/output holder, created in the constructor and tied to this beam.
        /// </summary>
        private STInputData<STFBeamRInput, STFBeamROutput> _objSTInputData;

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
        /// <summary>
        /// Returns Owner directly, whereas the single footing returns its owner's owner.
        /// </summary>
        STComponent ISTSegment.Owner { get { return Owner; } }

        Utils.ControledObservableCollection<STSegment> ISTSegment.Parts { get { return Parts; } }

        AccurateCollection INeedRebar.RAccurate { get; set; }

        #region 输入输出

        /// <summary>
        /// 钢筋输入
        /// </summary>
        public STFBeamRInput RebarInput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _objSTInputData.Input;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _objSTInputData.Input = value;
            }
        }

        /// <summary>
        /// 钢筋输出
        /// </summary>
        public STFBeamROutput RebarOutput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return _objSTInputData.Output;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                _objSTInputData.Output = value;
            }
        }
        #endregion

        #region Interface

        BaseInput INeedRebar.RInput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return RebarInput;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // The cast throws InvalidCastException for any other BaseInput type; null passes
                // through.
                RebarInput = (STFBeamRInput)value;
            }
        }

        BaseInput INeedRebar.RInputOriginally { get; set; }

        BaseInput INeedRebar.RInputOriginallyOld { get; set; }

        BaseOutput INeedRebar.ROutput
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return RebarOutput;
            }
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set
            {
                // Same cast rule as RInput: only an STFBeamROutput or null is accepted.
                RebarOutput = (STFBeamROutput)value;
            }
        }

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public STFoundationBeam()
        {
            // Created here, so RebarInput and RebarOutput have a holder from the moment the beam
            // exists.
            _objSTInputData = new STInputData<STFBeamRInput, STFBeamROutput>(this);
        }

        #region Interface

        BaseContext INeedRebar.CreateRebarContext()
        {
            // Each call builds a new context around this beam.
            return new STFoundationBeamBaseContext(this);
        }

        GePoint3d ISTSegment.GetEndPoint(int index)
        {
            // Passes 0.0 as the second argument for index 0 and Length for any other index; the
            // last two arguments stay 0.0.
            return GeometryFactory.InstanceSTBeamAnalysisService.GetLineSegment(this, index == 0 ? 0.0 : Length, 0.0, 0.0);
        }

        GePoint3d ISTSegment.GetEndPointPure(int index)
        {
            // Index 0 gives the start point; any other index gives the end point. No Z value is passed.
            return new GePoint3d(index == 0 ? ReferencedLine.StartPoint.X : ReferencedLine.EndPoint.X,
                index == 0 ? ReferencedLine.StartPoint.Y : ReferencedLine.EndPoint.Y);
        }

        SectionBase INeedRebar.GetSection()
        {
            return Section;
        }
        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            // Assigns null to the holder's entry for the property that changed.
            _objSTInputData[property] = null;
        }
        #endregion
    }
}
