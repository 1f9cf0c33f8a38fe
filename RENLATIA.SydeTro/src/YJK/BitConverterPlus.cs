using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Little-endian reads of the result records' fields.
    /// </summary>
    static class BitConverterPlus
    {
        public static int ToInt32(byte[] data, int nPos)
        {
            return BitConverter.ToInt32(data, nPos);
        }

        public static float ToSingle(byte[] data, int nPos)
        {
            return BitConverter.ToSingle(data, nPos);
        }
    }
}
