/*
 * Splits a slice of the element data into BlankWrapper records and totals their size.
 * CreateElements copies out the slice at nPos, then walks it from byte 21. At each position it
 * builds a wrapper and steps past that wrapper's Size plus 12 separator bytes. For yjkpyV110 the
 * start, the minimum record length and each step all grow by one byte.
 */
using System.Linq;

namespace RENLATIA.YJK
{
    class BlanksWrapper : ElementsWrapper<BlankWrapper>
    {
        public override int Size
        {
            get
            {
                // Each record counts as 207 fixed bytes plus four per trailing entry, so U19 = 3
                // gives 219.
                return m_Elements.Sum(blank => 207 + blank.U19 * 4);
            }
        }

        public override int Count
        {
            get
            {
                return m_Elements.Count;
            }
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            // yjkPyV1_1_0要+ 1 偏移
            var offset = m_version == YJKVersion.yjkpyV110 ? 1 : 0;
            // 楼板块数量
            m_Elements.Clear();
            var blanks = BinServer.SubData(m_elementData, nPos, nCount);
            int nSize = 220 + offset;
            int nStartPos = 21 + offset;// yjkPyV1_1_0要+ 1 偏移
            int nIndex = 0;
            // Stops once fewer than 220 bytes (221 for yjkpyV110) remain; in a 500-byte slice a
            // record may start at 21, since 21 + 220 = 241 ≤ 500.
            while (nStartPos + nSize <= blanks.Length)
            {
                var blank = Create(blanks, nStartPos, nIndex, nCount);
                if (blank == null)
                {
                    int offset1 = m_version == YJKVersion.yjkpyV110 ? 16 : 0;
                    // 改变开始位置
                    nStartPos = BinServer.FindFirst(blanks, nStartPos + 9, new byte[] { 0x02, 0x00, 0x00, 0x1C, 0x00, 0x00, 0x00 }) + 12;
                    nStartPos += offset1;
                    nIndex++;
                    continue;
                }
                m_Elements.Add(blank);
                nStartPos += blank.Size + 12;
                nStartPos += offset;
                nIndex++;
            }
        }

        protected override BlankWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new BlankWrapper(data, nStartPos, nIndex, nCount);
        }

        protected override int GetCountOffset()
        {
            return 4;
        }
    }
}
