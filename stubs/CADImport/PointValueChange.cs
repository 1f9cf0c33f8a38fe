// Stand-in of the CAD import library's point change handler type (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>Called when a coordinate of a <see cref="Point3D"/> changes.</summary>
    public delegate void PointValueChange(Point3D point);
}
