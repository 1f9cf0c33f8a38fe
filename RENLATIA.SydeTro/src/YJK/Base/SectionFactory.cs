using System.Collections.Generic;

namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// Reads the section of a foundation definition record.
    /// </summary>
    internal static class SectionFactory
    {
        /// <summary>
        /// Reads one count-prefixed part into each slot of list from nPos on; nEnd is the offset
        /// after the last part.
        /// </summary>
        public static PierSection Create(byte[] data, int nPos, List<IZip> list, out int nEnd)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var block = new ZipBlock(data, nPos);
                list[i] = block;
                nPos += block.Size;
            }
            nEnd = nPos;
            return new PierSection(list);
        }
    }
}
