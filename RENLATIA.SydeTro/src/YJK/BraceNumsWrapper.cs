/*
 * Splits a slice of the element data into BraceNumWrapper records of a fixed 44 bytes each,
 * starting at byte 21. Records therefore start at 21, 65, 109 and so on until fewer than 44 bytes
 * remain.
 */
using System;

namespace RENLATIA.YJK
{
    class BraceNumsWrapper : ElementsWrapper<BraceNumWrapper>
    {
        protected override void CreateElements(int nPos, int nCount)
        {
            var braceNums = BinServer.SubData(m_elementData, nPos, nCount);
            const int nSize = 44;
            int nStartPos = 21;
            int nIndex = 0;
            while (nStartPos + nSize <= braceNums.Length)
            {
                var braceNum = Create(braceNums, nStartPos, nIndex, nCount);
                m_Elements.Add(braceNum);
                nStartPos += nSize;
                nIndex++;
                // A slice holding more than 10000 records aborts with a plain Exception once the
                // 10001st is added.
                if (nIndex > 10000) throw new Exception();
            }
        }

        protected override BraceNumWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new BraceNumWrapper(data, nStartPos, nIndex);
        }
    }
}
