using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// The names of the walls of a wall number table: nCount count-prefixed texts (an int32 byte
    /// count, then the bytes in the system code page), one after another.
    /// </summary>
    class WallNumNames
    {
        /// <summary>
        /// The name of wall nIndex; empty when there is no such name.
        /// </summary>
        public string Name { get; } = string.Empty;

        public WallNumNames(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            int nPos = nStartPos;
            for (int i = 0; i < nCount && i <= nIndex; i++)
            {
                int nLength = System.BitConverter.ToInt32(data, nPos);
                nPos += sizeof(int);
                if (i == nIndex)
                    Name = Encoding.Default.GetString(data, nPos, nLength).TrimEnd('\0');
                nPos += nLength;
            }
        }
    }
}
