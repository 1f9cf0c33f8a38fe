// Stand-in of the CAD import library's flattened polyline entity (the library is not served): only what the project calls.
using System.Collections.Generic;

namespace CADImport
{
    /// <summary>Polylines flattened to coordinates: Points holds the coordinates, Counts the point count of each part.</summary>
    public class FlatPoly : CADEntity
    {
        public List<double> Points { get; } = new List<double>();
        public List<int> Counts { get; } = new List<int>();

        public override EntityType EntType
        {
            get { return EntityType.FlatPoly; }
        }
    }
}
