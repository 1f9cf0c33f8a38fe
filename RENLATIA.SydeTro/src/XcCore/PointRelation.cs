/*
 * Describes one node by its X, Y and Z coordinates, top elevation and top offset, with
 * BottomPointR and TopPointR linking it to nodes on the storeys below and above.
 */
using System.Collections.Generic;
using RENLATIA.SydeTro;

namespace RENLATIA.XcCore
{
    public class PointRelation
    {
        private List<UniconLineRelation> _UniconLines;
        private List<STColumn> Columns = new List<STColumn>();

        /// <summary>
        /// Starts as an empty list, unlike _UniconLines, which stays null until it is assigned.
        /// </summary>
        private List<PointRelationWithOffset> _pointRelationWithOffsets = new List<PointRelationWithOffset>();
        
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double TopZ { get; set; }
        public double TopOffset { get; set; }
        public PointRelation LinkNode { get; set; }
        public int Id { get; set; }
        
        public PointRelation BottomPointR { get; set; }
        public PointRelation TopPointR { get; set; }
    }
}
