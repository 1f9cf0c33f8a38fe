/*
 * Holds a round-section beam's rebar data for INeedRebar. The owning beam, input, output and
 * related values are plain settable properties, and the interface's section and context methods
 * derive from the owning beam and from this object.
 */
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Beam.Round
{
    /// <summary>
    /// 圆形截面梁的配筋：所属的梁、配筋输入与输出
    /// </summary>
    public class STBeamCRoundR : INeedRebar
    {
        /// <summary>
        /// 所属的梁
        /// </summary>
        public STBeam MyParent { get; set; }

        /// <summary>
        /// 配筋输入，即RInput
        /// </summary>
        public BaseInput RebarInput { get; set; }

        /// <summary>
        /// The interface's RInput reads and writes RebarInput, so both names see one value.
        /// </summary>
        BaseInput INeedRebar.RInput { get => RebarInput; set => RebarInput = value; }

        public BaseInput RInputOriginally { get; set; }

        public BaseInput RInputOriginallyOld { get; set; }

        public BaseOutput ROutput { get; set; }

        public AccurateCollection RAccurate { get; set; }

        public int BPT { get; set; }

        public bool IsLocked { get; set; }

        public object RebarResult { get; set; }

        BaseContext INeedRebar.CreateRebarContext()
        {
            // Each call makes a new context bound to this object.
            return new STBeamCRoundContext(this);
        }

        /// <summary>
        /// 所属梁的截面，没有所属梁时为null
        /// </summary>
        SectionBase INeedRebar.GetSection()
        {
            return MyParent == null ? null : MyParent.Section;
        }
    }
}
