/*
 * Gives a raw view of a data block of unknown type. It reads three integers at fixed positions 4,
 * 12 and 80, mainly for display in ToString. Size is the length of the whole buffer it holds, not
 * a measured block length.
 */
using System;


namespace RENLATIA.YJK
{
    /// <summary>
    /// 不知道类型的数据块
    /// </summary>
    class UnknowWrapper : ElementWrapper
    {

        public override int Size
        {
            get
            {
                return this._buf.Length;
            }
        }

        public int Num2
        {
            get
            {
                return GetInt32(4);
            }
        }

        public int Sign
        {
            get
            {
                return GetInt32(12); 
            }
        }

        public int NodeCount
        {
            get
            {
                return GetInt32(80);
            }
        }

        public UnknowWrapper(byte[] data, int nStartPos, YJKVersion version)
        {
            this._buf = data;
            this.Version = version;
        }

        public override string ToString()
        {
            return string.Format("数据类型{0},{1},无关详情{2},{3}", this.Num2, this.Sign, this.NodeCount,this.Size);
        }

    }
}
