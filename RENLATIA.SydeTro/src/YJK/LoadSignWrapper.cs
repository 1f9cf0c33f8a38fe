/*
 * Reads a load sign record from a shared byte buffer and never writes to it. Fixed 4-byte fields
 * follow the inherited start offset. A name follows whose length is Namecount plus Blackcount, and
 * those two counts place MessageStart. The later doubles and ints, including the moving load count
 * nCount, are read relative to MessageStart. LoadSignFactory and LoadSignFactory_183 build this
 * wrapper in CreateElement and cast back to it in AddToDocument.
 */
using System.Text;

namespace RENLATIA.YJK
{
    class LoadSignWrapper : ElementWrapper
    {
        /// <summary>
        /// This override returns the base size unchanged, so Namecount and Blackcount do not enter
        /// it here.
        /// </summary>
        public override int Size
        {
            get
            {
                return base.Size;
            }
        }
        /// <summary>
        /// The fixed fields from Num2 to Blackcount are 4-byte ints at _Start + 4 through _Start +
        /// 36. They come before the name, so the name length never moves them.
        /// </summary>
        public int Num2
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 4);
            }
        }
        public int Sign
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 8);
            }
        }
        public int Sign2
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 12);
            }
        }
        public int Unknow1
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 16);
            }
        }

        public int Unknow2
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 20);
            }
        }

        public int Sign3
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 24);
            }
        }
        public int Sign4
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 28);
            }
        }

        public int Namecount
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 32);
            }
        }
        public int Blackcount
        {
            get
            {
                return this.Serializer.ReadInt32(this._Start + 36);
            }
        }

        /// <summary>
        /// The slice runs from _Start + 40 up to MessageStart. With Namecount 6 and Blackcount 2,
        /// MessageStart is _Start + 92, so the slice is 52 bytes and also covers the 44 bytes that
        /// come before MessageStart.
        /// </summary>
        public string Name
        {
            get
            {
                // The name length comes from MessageStart, so both counts are taken into the
                // string slice.
                return this.Serializer.ReadString(this._Start + 40, this.MessageStart - this._Start - 40);
            }
        }

        public int MessageStart
        {
            get
            {
                // The name block is Namecount + Blackcount bytes long, and 44 more bytes follow it
                // before the message fields. For example, 6 + 2 gives _Start + 92.
                return this._Start + 40 + this.Namecount + this.Blackcount + 44;
            }
        }
        /// <summary>
        /// The doubles sit 8 bytes apart, from MessageStart + 8 through MessageStart + 48. The
        /// 4-byte ints follow from MessageStart + 56, and the first 8 bytes after MessageStart are
        /// not read by this class.
        /// </summary>
        public double Unknow5
        {
            get
            {
                return this.Serializer.ReadDouble(this.MessageStart + 8);
            }
        }
        public double Unknow6
        {
            get
            {
                return this.Serializer.ReadDouble(this.MessageStart + 16);
            }
        }
        public double Unknow7
        {
            get
            {
                return this.Serializer.ReadDouble(this.MessageStart + 24);
            }
        }
        public double Unknow8
        {
            get
            {
                return this.Serializer.ReadDouble(this.MessageStart + 32);
            }
        }
        public double Unknow9
        {
            get
            {
                return this.Serializer.ReadDouble(this.MessageStart + 40);
            }
        }
        public double Unknow10
        {
            get
            {
                return this.Serializer.ReadDouble(this.MessageStart + 48);
            }
        }
        public int Unknow11
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 56);
            }
        }

        public int Unknow12
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 60);
            }
        }
        public int nCount  //移动荷载数量
        {
            get
            {
                // This is the number of moving loads read from the sign record.
                return this.Serializer.ReadInt32(this.MessageStart + 64);
            }
        }
        public int Unknow13
        {
            get
            {
                return this.Serializer.ReadInt32(this.MessageStart + 68);
            }
        }
        /// <summary>
        /// The constructor only passes the buffer and position to the base. Every property reads
        /// the buffer again on each call, so nothing is cached here.
        /// </summary>
        public LoadSignWrapper(byte[] data, int nStartPos, YJKVersion version)
            : base(data, nStartPos, version)
        {

        }
        /// <summary>
        /// Only the base text is returned, and none of this record's fields are added.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(base.ToString());
            return builder.ToString();
        }
    }
}
