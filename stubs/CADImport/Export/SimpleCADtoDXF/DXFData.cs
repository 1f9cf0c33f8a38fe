// Stand-in of the CAD import library's DXF export entity data (the library is not served): only what the project calls.
namespace CADImport.Export.SimpleCADtoDXF
{
    /// <summary>The data of one entity written to a DXF file: its points and colour.</summary>
    public struct DXFData
    {
        public DXFPoint point;
        public DXFPoint point1;
        public DXFPoint point2;
        public DXFPoint point3;
        /// <summary>A DXF true colour, 0x00RRGGBB.</summary>
        public int color;
    }
}
