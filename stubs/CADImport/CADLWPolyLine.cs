// Stand-in of the CAD import library's light-weight polyline entity (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A polyline written in the drawing's compact form.</summary>
    public class CADLWPolyLine : CADPolyLine
    {
        public override EntityType EntType
        {
            get { return EntityType.LWPolyline; }
        }
    }
}
