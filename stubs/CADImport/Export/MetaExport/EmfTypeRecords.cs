// Stand-in of the CAD import library's metafile format kind (the library is not served): only what the project calls.
namespace CADImport.Export.MetaExport
{
    /// <summary>The format a metafile record is read in.</summary>
    public enum EmfTypeRecords
    {
        Wmf,
        Emf,
        EmfPlus
    }
}
