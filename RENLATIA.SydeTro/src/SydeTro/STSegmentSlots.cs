using System.Collections.Generic;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// The segments a model object joins at its start and end (columns at the start only; beams
    /// and braces at both) and, for a wall, at its four sides. Slots keep their places: a segment
    /// removed from the document leaves null in its slot.
    /// </summary>
    public sealed class STSegmentSlots
    {
        public List<STSegment> StartSegments { get; } = new List<STSegment>();

        public List<STSegment> EndSegments { get; } = new List<STSegment>();

        public List<STSegment> LeftSegments { get; } = new List<STSegment>();

        public List<STSegment> RightSegments { get; } = new List<STSegment>();

        public List<STSegment> TopSegments { get; } = new List<STSegment>();

        public List<STSegment> BottomSegments { get; } = new List<STSegment>();
    }
}
