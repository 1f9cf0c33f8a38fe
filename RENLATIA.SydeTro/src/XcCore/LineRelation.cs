/*
 * Represents one line of a layer: it wraps a LongBase member, joins a start and an end
 * PointRelation, chains to neighbouring lines through NextLine and PrevLine, and refers to its
 * UniconLineRelation.
 */
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Wall;

namespace RENLATIA.XcCore
{
    public class LineRelation
    {
        private double Z { get; set; }
        private double TopZ { get; set; }

        public int Id { get; set; }
        public LongBase Line { get; set; }
        public PointRelation StartPoint { get; set; }
        public PointRelation EndPoint { get; set; }
        public LineRelation NextLine { get; set; }
        public LineRelation PrevLine { get; set; }
        public UniconLineRelation Uline { get; set; }
        private bool _IsReverse;

        private List<LineRelationWithOffset> _LineRealtionWithOffsets;
        /// <summary>
        /// Starts as an empty list, so floor edge units can be added without a null check.
        /// </summary>
        public List<STFloor.STFloorEdgeUnit> Units = new List<STFloor.STFloorEdgeUnit>();
    }
}
