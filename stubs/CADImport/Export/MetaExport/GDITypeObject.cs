// Stand-in of the CAD import library's GDI object kind (the library is not served): only what the project calls.
namespace CADImport.Export.MetaExport
{
    /// <summary>The kind of a GDI object a metafile creates and selects.</summary>
    public enum GDITypeObject
    {
        Object,
        Font,
        Brush,
        Pen,
        Region
    }
}
