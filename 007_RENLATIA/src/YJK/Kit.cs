using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// Byte array helpers.
    /// </summary>
    static class Kit
    {
        /// <summary>
        /// Copies length bytes from start on.
        /// </summary>
        public static byte[] Slice(this byte[] data, int start, int length)
        {
            byte[] res = new byte[length];
            Array.Copy(data, start, res, 0, length);
            return res;
        }

        /// <summary>
        /// The little-endian int32 at nPos.
        /// </summary>
        public static int ToInt(byte[] data, int nPos)
        {
            return BitConverter.ToInt32(data, nPos);
        }
    }
}
