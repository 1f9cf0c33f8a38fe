using System;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// A count-prefixed block of a record: an int32 byte count, then the bytes.
    /// </summary>
    internal class ZipBlock : IZip
    {
        public byte[] Data { get; }

        /// <summary>
        /// Byte length of the block with its count.
        /// </summary>
        public int Size => sizeof(int) + Data.Length;

        public ZipBlock(byte[] data, int nPos)
        {
            int nCount = BitConverter.ToInt32(data, nPos);
            Data = data.Slice(nPos + sizeof(int), nCount);
        }

        public byte[] ToArray()
        {
            byte[] bytes = new byte[Size];
            BitConverter.GetBytes(Data.Length).CopyTo(bytes, 0);
            Data.CopyTo(bytes, sizeof(int));
            return bytes;
        }
    }
}
