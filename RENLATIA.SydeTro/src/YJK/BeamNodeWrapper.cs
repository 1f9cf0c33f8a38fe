/*
 * Decodes one beam record from a byte buffer. The base class locates the record and sets
 * beginIndex, and the constructor then reads fixed-width int32 and double fields in a fixed order.
 * TotID is reused as the offset of an optional child list. Size adds two length-prefixed strings
 * to a 67-byte fixed part.
 */
using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 梁包装类
    /// </summary>
    internal class BeamNodeWrapper : RefElementWrapper
    {
        private ParaIntThreesWrapper _beamNodeChilds;

        #region 属性
        public override int Size
        {
            // E.g. if the int32 at offset 67 is 5 and the one at 76 is 3, the strings take 9 and 7
            // bytes, and Size is 67 + 9 + 7 = 83.
            get { return 67 + ElementLenString(1) + ElementLenString(2); }
        }

        /// <summary>
        /// Byte length of string field nIndex (1 or 2): its int32 byte count and its bytes. The
        /// two fields follow the 67 fixed bytes one after the other.
        /// </summary>
        private int ElementLenString(int nIndex)
        {
            int nPos = 67;
            // Each earlier field is skipped as its 4-byte length plus that many bytes; for nIndex
            // 1 the loop does not run.
            for (int i = 1; i < nIndex; i++)
                nPos += sizeof(int) + BitConverter.ToInt32(_Data, nPos);
            return sizeof(int) + BitConverter.ToInt32(_Data, nPos);
        }

        public int TotID { get; private set; }

        public int TotID2 { get; private set; }

        public int I { get; private set; }

        public int J { get; private set; }

        public int TotID3 { get; private set; }

        public double U1 { get; private set; }

        public double U2 { get; private set; }

        public int U3 { get; private set; }

        public int U4 { get; private set; }

        public int nCount { get; private set; }

        public double U5 { get; private set; }

        public double U6 { get; private set; }

        public double U7 { get; private set; }

        public double U8 { get; private set; }

        public double U9 { get; private set; }

        public int U10 { get; private set; }

        public int U11 { get; private set; }

        public int U12 { get; private set; }


        #endregion


        #region 构造函数
        public BeamNodeWrapper(byte[] data, int nStartPos, int nIndex)
            : base(data, nStartPos, nIndex)
        {
            // The parameter becomes a read cursor, and each field below sits at a fixed distance
            // from beginIndex.
            nStartPos = beginIndex; // 偏移到引用图元类型之后

            // TotID
            TotID = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // TotID2
            TotID2 = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // I
            I = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // J
            J = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // TotID3
            TotID3 = ToInt32(ReadValue(nStartPos, 4));
            // Advancing 16 rather than 4 skips the 12 bytes after TotID3, so U1 is read at
            // beginIndex + 32.
            nStartPos += 16;

            // Param27和 Param28 还未解析

            // U1
            U1 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U2
            U2 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U3
            U3 = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // U4
            U4 = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // U5
            U5 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U6
            U6 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U7
            U7 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U8
            U8 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U9
            U9 = ToDouble(ReadValue(nStartPos, 8));
            nStartPos += 8;

            // U10
            U10 = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // U11
            U11 = ToInt32(ReadValue(nStartPos, 4));
            nStartPos += 4;

            // U12
            U12 = ToInt32(ReadValue(nStartPos, 4));

            // 连续梁节点
            nStartPos = beginIndex + TotID;
            // The child list starts TotID bytes past beginIndex, and its leading int32 is the
            // count. A count of zero or below leaves _beamNodeChilds null.
            int compCount = ToInt32(ReadValue(nStartPos, 4));
            if (compCount > 0)
            {
                // The child wrapper gets the position of the count itself, not that of the first
                // entry.
                _beamNodeChilds = new ParaIntThreesWrapper(data, nStartPos, compCount);
            }
        }

        #endregion

        #region 成员函数

        public override string ToString()
        {
            return String.Format("[TotID] {0}, [TotID2] {1}", TotID, TotID2);
        }


        #endregion
    }
}
