using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Filler bytes of the records written out.
    /// </summary>
    static class BitArrayKit
    {
        /// <summary>
        /// nCount slots of nWidth bytes, each holding value little-endian (cut to nWidth bytes).
        /// </summary>
        public static byte[] ToBytes(int value, int nCount, int nWidth = 1)
        {
            byte[] res = new byte[nCount * nWidth];
            byte[] bytes = BitConverter.GetBytes((long)value);
            for (int i = 0; i < nCount; i++)
                Array.Copy(bytes, 0, res, i * nWidth, Math.Min(nWidth, bytes.Length));
            return res;
        }
    }
}
