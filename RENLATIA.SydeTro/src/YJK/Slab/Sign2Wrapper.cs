/*
 * Reads a fixed-length record: an 8-byte header followed by 16 ints, with every field at a fixed
 * offset from _pO. Ints 0 to 2 are Num, U1 and U2, ints 8 and 9 are the name length and the
 * second-name flag, and the name bytes start at int 13. The version given to the constructor is
 * not used.
 */
using System;
using System.Text;

namespace RENLATIA.YJK.Slab
{
    class Sign2Wrapper : ElementWrapper
    {
        public override int Size
        {
            get
            {
                // 8 + 16*4 = 72 bytes. The name starts at byte 8+13*4 = 60, which leaves 12 bytes
                // for it inside this size.
                return 8 + 16 * sizeof(int);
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
        //序号
        public int U2
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 2 * sizeof(int));
            }
        }
        public int NameCount  //名称字串长度
        {
            get
            {
               return BitConverter.ToInt32(m_data, _pO + 8 + 8 * sizeof(int));
            }
        }

        public int NameBlackCout  //'1'-'9'
        {
            get
            {
                return BitConverter.ToInt32(m_data, _pO + 8 + 9 * sizeof(int));
            }
        }
        public string Name
        {
            get
            {
                return Encoding.Default.GetString(m_data, _pO + 8 + 13 * sizeof(int), NameCount);
            }
        }

        public Sign2Wrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos)
        {
        }

        public override string ToString()
        {
            string s = "命令简码处理，构件序号=" + Num + ", 构件层号=" + U1;

            s += "命令简码=" + Name;
            return s;
        }
    }
}
