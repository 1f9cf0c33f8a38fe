using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Reads of the main data block's fields.
    /// </summary>
    static class MainDataWrapper
    {
        public static int ReadInt(byte[] data, int nPos)
        {
            return BitConverter.ToInt32(data, nPos);
        }

        public static double BytesToDouble(byte[] data, int nPos)
        {
            return BitConverter.ToDouble(data, nPos);
        }
    }
}
