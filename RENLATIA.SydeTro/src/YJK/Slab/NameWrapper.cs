/*
 * Reads a name record at _pO in the shared buffer: a name length, a second-name flag, the name
 * bytes and, when the flag is positive, a second length and a second name. The nCount given to the
 * constructor picks the layout. At 51 or more, an extra leading int (U1) shifts every field by 4
 * bytes and _Child is parsed from that position. Size adds up these parts so a containing list can
 * step to the next record.
 */
using System;
using System.Text;

namespace RENLATIA.YJK.Slab
{
    class NameWrapper : RefElementWrapper
    {
        public int U1  //有些版本构件名称不只一行
        {
            get
            {
                // U1 exists only in the 51-or-more layout; otherwise -1 is returned without
                // reading the buffer.
                if (nCount >= 51)
                {
                    return BitConverter.ToInt32(m_data, _pO);
                }
                return -1;
            }
        }

        public ParaIntTwosWrapper _Child;
        public int NameCout
        {
            get
            {
                if (nCount >= 51)
                {
                    return BitConverter.ToInt32(m_data, _pO + sizeof(int));
                }
                else
                {
                    return BitConverter.ToInt32(m_data, _pO);
                }
            }
        }

        public int NameBlackCout  //'1'-'9'
        {
            get
            {
                if (nCount >= 51)
                {
                    return BitConverter.ToInt32(m_data, _pO + 2 * sizeof(int));
                }
                else
                {
                    return BitConverter.ToInt32(m_data, _pO + sizeof(int));
                }
            }
        }
        public string Name
        {
            get
            {
                if (nCount >= 51)
                {
                    // Names are decoded with Encoding.Default, so the text depends on what that
                    // encoding is on the running platform.
                    return Encoding.Default.GetString(m_data, _pO + 3 * sizeof(int), NameCout);
                }
                else
                {
                    return Encoding.Default.GetString(m_data, _pO + 2 * sizeof(int), NameCout);
                }
            }
        }
        public int NameCout2
        {
            get
            {
                // A zero or negative NameBlackCout means no second name follows: NameCout2 is 0,
                // Name2 is null and Size adds nothing for it.
                if (NameBlackCout > 0)
                {
                    if (nCount >= 51)
                    {
                        // The second length sits right after the first name's bytes, and Name2
                        // starts 4 bytes after that length.
                        return BitConverter.ToInt32(m_data, _pO + (3 * sizeof(int) + NameCout));
                    }
                    else
                    {
                        return BitConverter.ToInt32(m_data, _pO + (2 * sizeof(int) + NameCout));
                    }
                }
                else
                {
                    return 0;
                }
            }
        }

        public string Name2
        {
            get
            {
                if (NameBlackCout > 0)
                {
                    if (nCount >= 51)
                    {
                        return Encoding.Default.GetString(m_data, (_pO + (4 * sizeof(int) + NameCout)), NameCout2);
                    }
                    else
                    {
                        return Encoding.Default.GetString(m_data, (_pO + (3 * sizeof(int) + NameCout)), NameCout2);
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public override int Size
        {
            get
            {
                int nSize;
                // Example: with nCount 10, NameCout 6 and NameBlackCout 0, the size is 2*4+6 = 14.
                // With NameBlackCout 1 and NameCout2 4, it becomes 14+4+4 = 22. With nCount 51,
                // the same record is 4 bytes longer, 26.
                if (nCount >= 51)
                {
                    nSize = 3 * sizeof(int) + NameCout;
                }
                else
                {
                    nSize = 2 * sizeof(int) + NameCout;   
                }

                if (NameBlackCout > 0)
                    nSize += sizeof(int) + NameCout2;

                return nSize;
            }
        }
        public int nCount
        {
            get;
            private set;
        }

        public NameWrapper(byte[] data, int nStartPos, int nIndex, int nCount):base(data,nStartPos)
        {
            // nCount is taken from the constructor argument, which also decides whether _Child is
            // parsed and which layout the getters read.
            this.nCount = nCount;
            // _Child stays null below 51, so only the longer layout has a parsed child.
            if (nCount >= 51)
            {
                _Child = new ParaIntTwosWrapper();
                _Child.Parse(m_data, _pO);
            }
        }

        public override string ToString()
        {
            string s= " " + this.Size + ", 名称字串长度=" + NameCout;
            if(NameBlackCout>0)
            {
             s += "。 第二名称首位是非空格=" + NameBlackCout + ",第二名称字串长度=" + NameCout2 + ", 第二名称字串=" + Name2;
            }
            return s;
        }
    }
}
