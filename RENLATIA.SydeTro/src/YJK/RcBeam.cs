using System.Collections.Generic;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A continuous beam of the YJK model: its main record and the segments laid along it
    /// (FrameBeam0 the canopy beams, FrameBeam1 the frame beams).
    /// </summary>
    public class RcBeam
    {
        public CntBeam CntBeamMain { get; set; }
        public List<SegInfo> FrameBeam0 { get; set; } = new List<SegInfo>();
        public List<SegInfo> FrameBeam1 { get; set; } = new List<SegInfo>();
    }
}
