using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Conversions between field values and their little-endian bytes.
    /// </summary>
    static class ConvertHelper
    {
        public static byte[] ConvertToByteArray(double value)
        {
            return BitConverter.GetBytes(value);
        }

        public static byte[] ConvertToByteArray(int value)
        {
            return BitConverter.GetBytes(value);
        }

        public static double ConvertToDouble(byte[] data, int nPos)
        {
            return BitConverter.ToDouble(data, nPos);
        }

        public static int ConvertToInt32(byte[] data, int nPos)
        {
            return BitConverter.ToInt32(data, nPos);
        }

        /// <summary>
        /// The int32 nOffset bytes after nPos.
        /// </summary>
        public static int ConvertToInt32(byte[] data, int nPos, int nOffset)
        {
            return BitConverter.ToInt32(data, nPos + nOffset);
        }

        /// <summary>
        /// The double nOffset bytes after nPos.
        /// </summary>
        public static double ConvertToDouble(byte[] data, int nPos, int nOffset)
        {
            return BitConverter.ToDouble(data, nPos + nOffset);
        }
    }
}
