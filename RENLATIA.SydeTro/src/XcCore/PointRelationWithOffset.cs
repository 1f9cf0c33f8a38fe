/*
 * Records one offset from an owning PointRelation, with private lists of LineRelationWithOffset
 * entries and integer numbers.
 */
using System.Collections.Generic;

namespace RENLATIA.XcCore
{
    public class PointRelationWithOffset
    {
        private List<LineRelationWithOffset> _LineRealtionWithOffsets;
        
        public PointRelation Owner { get; set; }
        public double Offset { get; set; }
        

        private List<int> _Numbers;
    }
}
