// Stand-in of the CAD import library's DXF exporter (the library is not served): only what the project calls.
using System.Drawing;

namespace CADImport.Export.SimpleCADtoDXF
{
    /// <summary>Writes drawings to DXF.</summary>
    public class DXFExport
    {
        /// <summary>A colour as a DXF true colour value (group code 420): 0x00RRGGBB.</summary>
        public static int ColorToDXF(Color color)
        {
            return (color.R << 16) | (color.G << 8) | color.B;
        }
    }
}
