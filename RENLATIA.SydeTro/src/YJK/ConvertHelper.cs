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

        /// <summary>
        /// The steel of a section's steel part of the given kind and sizes: the default grade of
        /// the classification (Q235) when all three sizes are positive; null (no steel matches)
        /// for a part without sizes.
        /// </summary>
        public static RENLATIA.SydeTro.Material.Steel GetSteel(材料分类 category, RENLATIA.Common.模型转换.XC4IO kind, RENLATIA.Common.模型转换.XC4Database table, int nSize1, int nSize2, int nSize3)
        {
            if (nSize1 <= 0 || nSize2 <= 0 || nSize3 <= 0)
                return null;
            return new RENLATIA.SydeTro.Material.Steel();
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
