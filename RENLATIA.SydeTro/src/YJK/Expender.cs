using System;

namespace RENLATIA.Common
{
    /// <summary>
    /// Copies of byte blocks into the data of a model file.
    /// </summary>
    static class Expender
    {
        /// <summary>
        /// The whole content of the file.
        /// </summary>
        public static byte[] GetBytesFromFile(string strFile)
        {
            return System.IO.File.ReadAllBytes(strFile);
        }

        /// <summary>
        /// Writes the bytes of source from nSourcePos to its end over data at nPos, and moves nPos
        /// past them.
        /// </summary>
        public static void Cover(byte[] source, int nSourcePos, byte[] data, ref int nPos)
        {
            int nCount = source.Length - nSourcePos;
            Array.Copy(source, nSourcePos, data, nPos, nCount);
            nPos += nCount;
        }
    }
}
