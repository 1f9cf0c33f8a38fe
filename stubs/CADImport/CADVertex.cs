// Stand-in of the CAD import library's polyline vertex (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A vertex of a polyline.</summary>
    public class CADVertex : CADEntity
    {
        public DPoint Point { get; set; }

        /// <summary>The bulge of the segment that starts here: the tangent of a quarter of its arc angle, 0 for a straight one.</summary>
        public double Bulge { get; set; }
    }
}
