namespace RENLATIA.YJK
{
    /// <summary>
    /// A named part of a section record (主构件信息, 主材信息 ...): a count-prefixed name, then the
    /// part's own fields.
    /// </summary>
    abstract class YJKComponent
    {
        public string Name { get; protected set; }

        /// <summary>
        /// Reads the part at nPos in the given layout; returns the offset after it.
        /// </summary>
        public int Read(byte[] data, int nPos, YJKStyle style)
        {
            Name = ReadString(data, ref nPos);
            return ReadFields(data, nPos, style);
        }

        /// <summary>
        /// Reads the part's own fields at nPos; returns the offset after them.
        /// </summary>
        protected abstract int ReadFields(byte[] data, int nPos, YJKStyle style);

        /// <summary>
        /// A count-prefixed text: an int32 byte count, then the bytes in the system code page; a
        /// count of 0 is no text (null).
        /// </summary>
        protected static string ReadString(byte[] data, ref int nPos)
        {
            int nCount = System.BitConverter.ToInt32(data, nPos);
            nPos += sizeof(int);
            if (nCount == 0)
                return null;
            string text = System.Text.Encoding.Default.GetString(data, nPos, nCount);
            nPos += nCount;
            return text;
        }

        protected static int ReadInt(byte[] data, ref int nPos)
        {
            int value = System.BitConverter.ToInt32(data, nPos);
            nPos += sizeof(int);
            return value;
        }
    }
}
