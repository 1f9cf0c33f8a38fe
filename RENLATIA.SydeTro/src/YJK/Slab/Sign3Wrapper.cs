/*
 * Reads a fixed-size non-span edit record directly from the shared buffer. Every property decodes
 * one field at a constant offset from _pO, and the constructor does nothing beyond the base call.
 * The header up to Sign uses the same offsets as Sign1Wrapper's.
 */
using System;

namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// Fixed-size record: an 8-byte signature, 4 ints and 5 doubles, which is 8+16+40 = 64 bytes.
    /// </summary>
    class Sign3Wrapper : ElementWrapper
    {
        public override int Size
        {
            get
            {
                // Always 64 bytes whatever the content, unlike the wrappers whose size depends on
                // a count or a names list.
                return 8 + 4 * sizeof(int) + 5 * sizeof(double);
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
                // U3 is a double at offset 20 that ends at 28, where Sign starts.
                return BitConverter.ToDouble(m_data,_pO+ 8 + 3 * sizeof(int));
            }
        }
        public int Sign
        {
            get
            {
                // Offset 28, the last int before the coordinate doubles.
                return BitConverter.ToInt32(m_data, _pO + 8 + 3 * sizeof(int) + sizeof(double));
            }
        }
        /// <summary>
        /// The four corner coordinates run from offset 8+16+8 = 32 up to 64 bytes, the end of
        /// the record as Size reports it.
        /// </summary>
        public double X1
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 4 * sizeof(int) + sizeof(double));
            }
        }
        public double Y1
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 4 * sizeof(int) + 2 * sizeof(double));
            }
        }
        public double X2
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 4 * sizeof(int) + 3 * sizeof(double));
            }
        }
        public double Y2
        {
            get
            {
                return BitConverter.ToDouble(m_data, _pO + 8 + 4 * sizeof(int) + 4 * sizeof(double));
            }
        }
        /// <summary>
        /// The version argument is neither stored nor used.
        /// </summary>
        public Sign3Wrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos)
        {
        }

        public override string ToString()
        {
            // Lists the two identifying ints and the four coordinates; U2, U3 and Sign are left
            // out.
            string s = "非跨越区编辑命令处理，构件序号=" + Num + ", 构件层号=" + U1 + "X1=" + X1;
            s+="，Y1="+Y1+ "，X2=" + X2+"，Y2="+Y2;
            return s;
        }
    }
}
