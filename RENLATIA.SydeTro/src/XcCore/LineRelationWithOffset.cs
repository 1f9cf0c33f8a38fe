/*
 * Pairs an owning LineRelation with two offset values and a private list of STModelObject entries.
 */
using System.Collections.Generic;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Wall;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcCore
{
    public class LineRelationWithOffset
    {
        public LineRelation Owner { get; set; }
        public double Offset1 { get; set; }
        public double Offset2 { get; set; }

        private List<STModelObject> _models;
    }
}
