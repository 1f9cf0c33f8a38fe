using System.Collections.Generic;

namespace RENLATIA.SydeTro.DataS
{
    /// <summary>
    /// A part of the building (a tower, the podium ...) with its seismic grade (抗震等级, e.g.
    /// "二级") and its ranges of storeys.
    /// </summary>
    public sealed class STModelPart
    {
        private readonly List<STModelSegment> _segments = new List<STModelSegment>();

        public string Name { get; set; }

        public string Grade { get; set; }

        public IList<STModelSegment> Segments { get { return _segments; } }

        /// <summary>
        /// Adds the range of storeys from elevation bottom up to top to the part.
        /// </summary>
        public STModelSegment AddSegment(double bottom, double top)
        {
            var segment = new STModelSegment(this, bottom, top);
            _segments.Add(segment);
            return segment;
        }
    }
}
