// Stand-in of the CAD import library's metafile colour reader (the library is not served): only what the project calls.
using System;
using System.Drawing;
using CADImport.Export.SimpleCADtoDXF;

namespace CADImport.Export.MetaExport
{
    /// <summary>Reads a colour from record data and gives it as a DXF colour.</summary>
    public static class ColorReader
    {
        /// <summary>
        /// EMF+ stores a colour as ARGB in a 32-bit value (blue byte first); WMF and EMF store a
        /// COLORREF (red byte first).
        /// </summary>
        public static int ReadColor(byte[] arr, EmfTypeRecords emfTpRec, int offset)
        {
            Color color = emfTpRec == EmfTypeRecords.EmfPlus
                ? Color.FromArgb(BitConverter.ToInt32(arr, offset))
                : RecordByteReader.gcz(arr, offset);
            return DXFExport.ColorToDXF(color);
        }
    }
}
