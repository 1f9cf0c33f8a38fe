/*
 * Reads one cored slab position record from a shared buffer: two start distances as doubles, eight
 * 4-byte floats, then two more distances and a division count as doubles. It derives the two solid
 * slab lengths from these values.
 */
using System;

namespace RENLATIA.YJK
{
    class CoredSlabPositionWrapper : RefElementWrapper
    {
        public override int Size
        {
            get
            {
                // The declared record size is 72 bytes, covering 起始距离右, 起始距离下 and 非整箱等分 at offsets
                // 48, 56 and 64.
                return 72;
            }
        }

        /// <summary>
        /// These two distances are cut toward zero by the int cast, while the doubles at 48, 56 and
        /// 64 are rounded, so 99.7 gives 99 here but 100 there.
        /// </summary>
        public int 起始距离左 { get { return (int)ReadDoubleInBuffer(0); } }
        public int 起始距离上 { get { return (int)ReadDoubleInBuffer(8); } }
        // X1 to X8 are 4-byte floats, one every 4 bytes from offset 16 to the doubles at 48.
        public double X1 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 16); } }
        public double X2 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 20); } }
        public double X3 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 24); } }
        public double X4 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 28); } }
        public double X5 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 32); } }
        public double X6 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 36); } }
        public double X7 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 40); } }
        public double X8 { get { return BitConverterPlus.ToSingle(m_Data, nStartPos + 44); } }

        /// <summary>
        /// Each length is the far edge minus the near edge, both widened by two floats. With 起始距离左
        /// 100, X1 10, X2 20, 起始距离右 900, X7 20 and X8 10, 实心板长X is 930 - 130 = 800. 实心板长Y uses X3
        /// to X6 the same way.
        /// </summary>
        public int 实心板长X { get { return  Convert.ToInt32( Math.Round((起始距离右 + X7 + X8) - (起始距离左 + X1 + X2))); } }
        public int 实心板长Y { get { return  Convert.ToInt32( Math.Round((起始距离下 + X5 + X6) - (起始距离上 + X3 + X4))); } }

        public int 起始距离右 { get { return Convert.ToInt32( Math.Round(ReadDoubleInBuffer(48))); } }
        public int 起始距离下 { get { return Convert.ToInt32( Math.Round(ReadDoubleInBuffer(56))); } }

        public int 非整箱等分 { get { return Convert.ToInt32( Math.Round(ReadDoubleInBuffer(64))); } }
        public CoredSlabPositionWrapper(byte[] data, int nStartPos, int nIndex, int nCount) : base(data, nStartPos, nIndex, nCount)
        {
        }
        public override string ToString()
        {
            // Every value is read again from the buffer each time this text is built.
            var strResult = "" +
                "起始距离左: " + 起始距离左 + '\n' +
                "起始距离上: " + 起始距离上 + '\n' +
                "X1=" + X1 + '\n' +
                "X2=" + X2 + '\n' +
                "X3=" + X3 + '\n' +
                "X4=" + X4 + '\n' +
                "X5=" + X5 + '\n' +
                "X6=" + X6 + '\n' +
                "X7=" + X7 + '\n' +
                "X8=" + X8 + '\n' +
                "实心板长X: " + 实心板长X + '\n' +
                "实心板长Y: " + 实心板长Y + '\n' +
                "起始距离右: " + 起始距离右 + '\n' +
                "起始距离下: " + 起始距离下 + '\n' +
                "非整箱等分: " + 非整箱等分 + '\n'
                ;
            return strResult;
        }
    }
}
