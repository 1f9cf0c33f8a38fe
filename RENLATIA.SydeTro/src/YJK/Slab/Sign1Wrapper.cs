/*
 * Reads a corner-reference record in place from the shared byte buffer. Each property decodes one
 * field at a fixed offset from _pO. The trailing coordinate list is sized by the nCount field,
 * which is read once during construction, and Size adds up the same header and count.
 */
using System;
using RENLATIA.YJK.Base;

namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Corner-reference record: an 8-byte signature, three ints, a double, two ints, a double,
    /// and then nCount coordinates.
    /// </summary>
    class Sign1Wrapper : ElementWrapper
    {
        /// <summary>
        /// Built once in the constructor and used only by ToString.
        /// </summary>
        CoordinatesWrapper _Coordinates;

        public override int Size
        {
            get
            {
                // Example: with nCount = 2 the size is 8+5*4+2*8+2*CoordinateWrapper.SizeOf.
                return 8 + 5 * sizeof(int) + 2 * sizeof(double) + CoordinateWrapper.SizeOf * nCount; ;
            }
        }
        //构件序号
        public int Num
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8);
            }
        }
        //构件层号
        public int U1
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + sizeof(int));
            }
        }
        public int U2
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 2 * sizeof(int));
            }
        }
        public double U3
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 3 * sizeof(int));
            }
        }
        public int Sign
        {
            get
            {
                // Read at 8+12+8 = 28, just after the double U3.
                return BitConverter.ToInt32(m_data, _pO + 8 + 3 * sizeof(int) + sizeof(double));
            }
        }

        public int nCount
        {
            get
            {
                // Offset 8+16+8 = 32. The constructor reads this count before building the
                // coordinates, so these bytes must lie inside the buffer when the wrapper is
                // created.
                return BitConverter.ToInt32(m_data, _pO + 8 + 4 * sizeof(int) + sizeof(double));
            }
        }
        public double U4
        {
            get
            {
                // Offset 36; this double ends at 44, which is the start offset passed for the
                // coordinates.
                return BitConverter.ToDouble(m_data, _pO + 8 + 5 * sizeof(int) + sizeof(double));
            }
        }
        public Sign1Wrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos)
        {
            // The coordinate count comes from nCount, and Size multiplies by nCount as well.
            _Coordinates = new CoordinatesWrapper(nCount, m_data, nStartPos + 8 + 5 * sizeof(int) + 2 * sizeof(double));
        }

        public override string ToString()
        {
            string s = "角部参考标志，构件序号=" + Num + ", 构件层号=" + U1 ;
            s += ",钢筋起始点位置=" + _Coordinates.ToString();
            return s;
        }
    }
}
