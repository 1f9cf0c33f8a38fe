using System.Collections.Generic;

namespace RENLATIA.XcGeometry.ClipperLib
{
    /// <summary>
    /// Node of the clipper's result tree: one contour and the contours nested in it.
    /// </summary>
    public class PolyNode
    {
        public List<IntPoint> Contour { get; } = new List<IntPoint>();

        public List<PolyNode> Childs { get; } = new List<PolyNode>();
    }
}
