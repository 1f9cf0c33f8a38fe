/*
 * Groups one Storey's model objects by kind in public lists and links this layer to the layers
 * below and above through BottomLayerR and TopLayerR. Point, line and UniconLineRelation records
 * sit in private dictionaries keyed by int, and fittings sit in a dictionary keyed by string.
 */
using System.Collections.Generic;

using RENLATIA.SydeTro;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Wall;
using RENLATIA.SydeTro.Fitting;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.XcCore
{
    public class LayerRelation
    {
        /// <summary>
        /// Both links are plain settable references, so linking two adjacent layers means setting
        /// TopLayerR on one and BottomLayerR on the other.
        /// </summary>
        public LayerRelation BottomLayerR { get; set; }
        public LayerRelation TopLayerR { get; set; }

        private Dictionary<int, PointRelation> _PointRealions;
        private Dictionary<int, LineRelation> _LineRealions;
        private Dictionary<int, UniconLineRelation> _ULineRelations;
        
        public List<STColumn> Columns = new List<STColumn>();
        public List<STBeam> Beams = new List<STBeam>();
        public List<STBrace> Braces = new List<STBrace>();
        public List<STFloor> Floors = new List<STFloor>();
        /// <summary>
        /// Slabs holds the same STFloor type as Floors, so the two lists separate floor objects by
        /// role, not by type.
        /// </summary>
        public List<STFloor> Slabs = new List<STFloor>();
        public List<STColumnCap> ColumnCaps = new List<STColumnCap>();
        public List<STWall> Walls = new List<STWall>();
        public List<STFitting> Fittings = new List<STFitting>();
        public List<STGrid> Grids = new List<STGrid>();
        /// <summary>
        /// Typed as STModelObject, so footings of any model object kind can be stored here.
        /// </summary>
        public List<STModelObject> Footings = new List<STModelObject>();
        private Storey _layer;

        private Dictionary<string, IList<STFitting>> _dic; // AId, List<Fitting>
        private List<PointRelation> _WallBeamPoints;

        private Dictionary<int, PointRelationWithOffset> _pointRealtionWithoffsetDic;

        /// <summary>
        /// Declared without an access modifier, so this nested class is private to LayerRelation.
        /// </summary>
        class HoleLeftAndRight
        {
            public double Left { get; set; }
            public double Right { get; set; }
            public double Heigth { get; set; }
        }
    }
}
