// Stand-in of the CAD import library's metafile record byte reader (the library is not served): only what the project calls.
using System;
using System.Drawing;

namespace CADImport.Export.MetaExport
{
    /// <summary>Reads little-endian values from the data of a metafile record.</summary>
    public static class RecordByteReader
    {
        /// <summary>The padding removed from names read from a record.</summary>
        public const string cek = "\0";

        /// <summary>A signed 16-bit value.</summary>
        public static short cez(byte[] arr, int offset)
        {
            return BitConverter.ToInt16(arr, offset);
        }

        /// <summary>A signed 32-bit value.</summary>
        public static int gcu(byte[] arr, int offset)
        {
            return BitConverter.ToInt32(arr, offset);
        }

        /// <summary>An unsigned 32-bit value.</summary>
        public static uint cey(byte[] arr, int offset)
        {
            return BitConverter.ToUInt32(arr, offset);
        }

        /// <summary>count bytes from offset.</summary>
        public static byte[] cey(byte[] arr, int offset, int count)
        {
            byte[] ret = new byte[count];
            Array.Copy(arr, offset, ret, 0, count);
            return ret;
        }

        /// <summary>One byte.</summary>
        public static byte cfa(byte[] arr, int offset)
        {
            return arr[offset];
        }

        /// <summary>A COLORREF: red, green and blue bytes, then one unused byte.</summary>
        public static Color gcz(byte[] arr, int offset)
        {
            return Color.FromArgb(arr[offset], arr[offset + 1], arr[offset + 2]);
        }

        /// <summary>A RECTL: left, top, right and bottom as 32-bit values.</summary>
        public static Rectangle gdc(byte[] arr, int offset)
        {
            return Rectangle.FromLTRB(gcu(arr, offset), gcu(arr, offset + 4), gcu(arr, offset + 8), gcu(arr, offset + 12));
        }

        /// <summary>count UTF-16 characters from offset.</summary>
        public static char[] gde(byte[] arr, int offset, int count)
        {
            char[] ret = new char[count];
            for (int i = 0; i < count; i++)
                ret[i] = BitConverter.ToChar(arr, offset + i * 2);
            return ret;
        }

        /// <summary>An XFORM: the six floats eM11, eM12, eM21, eM22, eDx, eDy.</summary>
        public static float[] gcx(byte[] arr, int offset)
        {
            float[] ret = new float[6];
            for (int i = 0; i < 6; i++)
                ret[i] = BitConverter.ToSingle(arr, offset + i * 4);
            return ret;
        }
    }
}
