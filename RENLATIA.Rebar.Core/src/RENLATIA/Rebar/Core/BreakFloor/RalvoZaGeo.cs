using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Core.BreakFloor
{
    /// <summary>
    /// The geometry of the wall a floor break crosses, as the break-floor services read it (another
    /// class than the bar description RalvoZaGeo of RENLATIA.Common.Revit.Model.Rebar): its axes,
    /// the middles of its bottom and top at its start, its thickness, and the offsets and covers
    /// of its bars. Lengths are Revit internal units.
    /// </summary>
    public class RalvoZaGeo
    {
        /// <summary>
        /// Across the wall (its thickness, from its left face to its right), along it, and up.
        /// </summary>
        public XYZ VectorX { get; set; }
        public XYZ VectorY { get; set; }
        public XYZ VectorZ { get; set; }

        public XYZ BottomCenterPoint { get; set; }
        public XYZ TopCenterPoint { get; set; }

        public double Thickness { get; set; }

        /// <summary>
        /// How far the lower bars reach below the wall's bottom.
        /// </summary>
        public double ConcealedHeight { get; set; }

        /// <summary>
        /// The offsets of the bars' starts from the wall's bottom and top.
        /// </summary>
        public XYZ DisToBeamBottomX { get; set; }
        public XYZ DisToBeamTopX { get; set; }

        /// <summary>
        /// The covers of the wall's left and right faces.
        /// </summary>
        public double Bcleft { get; set; }
        public double Bcright { get; set; }
    }
}
