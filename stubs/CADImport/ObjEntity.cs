// Stand-in of the CAD import library's link to the drawing being edited (the library is not served): only what the project calls.
namespace CADImport
{
    public static class ObjEntity
    {
        /// <summary>The drawing whose entities the property pages edit.</summary>
        public static CADImage cadImage;
    }
}
