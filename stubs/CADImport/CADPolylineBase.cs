// Stand-in of the CAD import library's curve base type (the library is not served): only what the project calls.
using System.Collections.Generic;

namespace CADImport
{
    /// <summary>A curve drawn through a list of points.</summary>
    public class CADPolylineBase : CADEntity
    {
        public List<DPoint> PolyPoints { get; } = new List<DPoint>();

        public bool Closed { get; set; }

        /// <summary>The points of the curve as drawn (with its line type).</summary>
        public List<DPoint> DottedSingPoints { get; } = new List<DPoint>();

        /// <summary>A mesh closed in its N direction.</summary>
        public bool IsMeshNClosed { get; set; }

        /// <summary>A polyline with a thickness along Z.</summary>
        public bool IsPolyZThickness { get; set; }

        public override EntityType EntType
        {
            get { return EntityType.Polyline; }
        }
    }
}
