/*
 * Gives typed read and write access to a load-position record in a shared byte buffer, with each
 * property reading or writing one field at a fixed byte offset through the Serializer. The fields
 * after the header are placed relative to MessageStart, which is 136. The record ends with a
 * count, 移动荷载数, followed by a variable-length list of double arrays, and both feed Size. A wrapper
 * can be built straight from the buffer, or from a StartPosWrapper whose data and position it
 * shares and which it keeps in _Start for the load factories to follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENLATIA.YJK
{
    class LoadPositionWrapper : ElementWrapper
    {
        /// <summary>
        /// Only the constructor that takes a StartPosWrapper sets this, so a wrapper built from the
        /// byte array has no start chain for the factories to walk.
        /// </summary>
        public StartPosWrapper _Start;

        public LoadPositionWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {
        }
        /// <summary>
        /// Uses the start record's data list and position, so this wrapper reads the same bytes as
        /// start.
        /// </summary>
        public LoadPositionWrapper(StartPosWrapper start, YJKVersion version)
            : base(start._DataList, start._StartPos, version)
        {
            _Start = start;
        }
        public override int Size
        {
            get
            {
                // Each load adds one double per array in 移动荷载Sizes, so 2 loads and 3 arrays give
                // 2*3*8 + 108 = 156 bytes.
                return this.移动荷载数 * this.移动荷载Sizes.Count() * sizeof(double) + 108;//108是不定长结构体的基础长度
            }
        }
        public int Num
        {
            get { return this.Serializer.ReadInt32(4); }
            set { this.Serializer.SetInt32(4, value); }
        }
        public int MessageStart
        {
            get
            {
                // The terms add up to 136, which puts LayerCount at byte 136, 移动荷载数 at 188 and the
                // list at 192.
                return 8 + 0 + 4 + 20 + 0 + 4 + 0 + 0 + 0 + 0 + 0 + 0 + 0 + 0 + 0 + 16 + 4 + 16 + 8 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 8 + 4 + 4 + 4;
            }
        }
        public int LayerCount
        {
            get { return this.Serializer.ReadInt32(this.MessageStart); }
            set { this.Serializer.SetInt32(this.MessageStart, value); }
        }
        public int Id
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 4, value); }
        }
        public int StdLayerNum
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 8); }
            set { this.Serializer.SetInt32(this.MessageStart + 8, value); }
        }
        public int LoadNum
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 12); }
            set { this.Serializer.SetInt32(this.MessageStart + 12, value); }
        }
        public int Unknow3
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 16); }
            set { this.Serializer.SetInt32(this.MessageStart + 16, value); }
        }


        public int Unknow4
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 16 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 16 + 4, value); }
        }
        public int Unknow5
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 20 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 20 + 4, value); }
        }
        public double Unknow6
        {
            // This is an 8-byte double at MessageStart+28, which is why Unknow7 comes 8 bytes
            // later, at +36.
            get { return this.Serializer.ReadDouble(this.MessageStart + 24 + 4); }
            set { this.Serializer.SetDouble(this.MessageStart + 24 + 4, value); }
        }
        public int Unknow7
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 32 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 32 + 4, value); }
        }
        public int ComponentNum
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 36 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 36 + 4, value); }
        }
        public int Unknow8
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 40 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 40 + 4, value); }
        }
        public int Unknow9
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 44 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 44 + 4, value); }
        }
        public int 移动荷载数
        {
            get { return this.Serializer.ReadInt32(this.MessageStart + 48 + 4); }
            set { this.Serializer.SetInt32(this.MessageStart + 48 + 4, value); }
        }

        public List<double[]> 移动荷载Sizes
        {
            // The list is read from byte 192 and covers Size minus 192 bytes.
            get { return this.Serializer.ReadList1(this.MessageStart + 52 + 4, this.Size- this.MessageStart-52-4); }
            set { this.Serializer.SetList1(this.MessageStart + 52 + 4, value); }
        }
        public override string ToString()
        {
            // Adds nothing to the text from the base class.
            StringBuilder builder = new StringBuilder(base.ToString());
            return builder.ToString();
        }

    }
}
