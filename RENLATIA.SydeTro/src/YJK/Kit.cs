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
        /// Copies nCount bytes of source from nSourcePos on over data at nPos.
        /// </summary>
        public static void CopyFrom(this byte[] data, byte[] source, int nSourcePos, int nPos, int nCount)
        {
            Array.Copy(source, nSourcePos, data, nPos, nCount);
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
