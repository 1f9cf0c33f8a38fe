using System;
using System.Text;

namespace RENLATIA.YJK
{
    /// <summary>
    /// The names of a wall record: texts in the system code page, separated by zero bytes, in a
    /// block of nLength bytes.
    /// </summary>
    class WallNames
    {
        /// <summary>
        /// The name at the given index; empty when the block holds fewer names.
        /// </summary>
        public string Name { get; }

        public WallNames(byte[] data, int nStartPos, int nLength, int nIndex)
        {
            int nCount = Math.Max(0, Math.Min(nLength, data.Length - nStartPos));
            string[] names = Encoding.Default.GetString(data, nStartPos, nCount).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            Name = nIndex >= 0 && nIndex < names.Length ? names[nIndex] : string.Empty;
        }
    }
}
