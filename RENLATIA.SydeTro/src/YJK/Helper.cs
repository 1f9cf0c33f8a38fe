/*
 * Static reads and writes of int16, int32 and double values at absolute byte offsets, through
 * BitConverter, so byte order follows the platform.
 */
using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Reads and writes of little-endian fields at absolute offsets of the data.
    /// </summary>
    static class Helper
    {
        public static int GetIntFromByteData(byte[] data, int nPos)
        {
            return BitConverter.ToInt32(data, nPos);
        }

        public static short GetShortFromByteData(byte[] data, int nPos)
        {
            return BitConverter.ToInt16(data, nPos);
        }

        public static double GetDoubleFromByteData(byte[] data, int nPos)
        {
            return BitConverter.ToDouble(data, nPos);
        }

        /// <summary>
        /// Copies exactly four bytes over data at nPos, so data needs room from nPos to nPos + 3.
        /// </summary>
        public static void WriteIntToDataByPos(byte[] data, int nPos, int value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, nPos, sizeof(int));
        }

        /// <summary>
        /// Copies eight bytes, so data needs room from nPos to nPos + 7.
        /// </summary>
        public static void WriteDoubleToByteData(byte[] data, int nPos, double value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, data, nPos, sizeof(double));
        }
    }
}
