// Stand-in of the CAD import library's entity kind (the library is not served): only what the project calls.
namespace CADImport
{
    public enum EntityType
    {
        None,
        Point,
        Line,
        Circle,
        Arc,
        Ellipse,
        Polyline,
        LWPolyline,
        Spline,
        Leader,
        FlatPoly,
        Solid,
        _3DFace,
        Trace,
        Insert,
        Dimension,
        MText,
        Text,
        Attdef,
        Attrib,
        Hatch,
        Viewport
    }
}
