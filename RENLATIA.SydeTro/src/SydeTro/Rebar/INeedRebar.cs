using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// Implemented by elements that carry rebar design data: the current input, original input
    /// snapshots, output and detailed rebar.
    /// </summary>
    public interface INeedRebar
    {
        BaseInput RInput { get; set; }

        /// <summary>
        /// RInputOriginally and RInputOriginallyOld are separate slots, so the previous original
        /// can be kept alongside the current one.
        /// </summary>
        BaseInput RInputOriginally { get; set; }

        BaseInput RInputOriginallyOld { get; set; }

        BaseOutput ROutput { get; set; }

        AccurateCollection RAccurate { get; set; }

        int BPT { get; set; }

        /// <summary>
        /// Tells whether the rebar data is locked.
        /// </summary>
        bool IsLocked { get; set; }
        /// <summary>
        /// The crack and deflection results worked out from the rebar; null until worked out
        /// again after a change.
        /// </summary>
        object RebarResult { get; set; }
        /// <summary>
        /// Builds the context a rebar calculation runs against.
        /// </summary>
        BaseContext CreateRebarContext();

        SectionBase GetSection();
    }
}
