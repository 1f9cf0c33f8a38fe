using System;

namespace RENLATIA.YJK
{
    partial class BinServer
    {
        /// <summary>
        /// Copies len bytes of data from start on.
        /// </summary>
        public static byte[] SubData(byte[] data, int start, int len)
        {
            byte[] res = new byte[len];
            Array.Copy(data, start, res, 0, len);
            return res;
        }

        /// <summary>
        /// Offset of the first place at or after start where data holds sign; -1 if none.
        /// </summary>
        public static int FindFirst(byte[] data, int start, byte[] sign)
        {
            for (int i = Math.Max(start, 0); i <= data.Length - sign.Length; i++)
            {
                int j = 0;
                while (j < sign.Length && data[i + j] == sign[j])
                    j++;
                if (j == sign.Length)
                    return i;
            }
            return -1;
        }
    }
}
