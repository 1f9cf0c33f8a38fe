// Stand-in of the CAD import library's EMF+ object kind (the library is not served): only what the project calls.
namespace CADImport.Export.MetaExport
{
    /// <summary>The EMF+ object types that the project names, counted from 0 (the file stores them counted from 1).</summary>
    public enum TypeObject
    {
        Brush,
        Pen
    }
}
