/*
 * Reads one wall-beam record made of two parameter blocks in the shared buffer. The first, _x, is
 * a ParaIntTwosWrapper holding the numeric fields. The second, _y, is a ParaIntOnesWrapper that
 * starts exactly where _x ends. Every property reads from _x at a fixed position, and _y
 * contributes only to Size. The constructor registers both blocks as children through SetParents,
 * and _x must be built first because _y's start depends on _x.End.
 */
using System;

namespace RENLATIA.YJK
{
    internal class WallBeamNumWrapper : RefElementWrapper
    {
        private ParaIntTwosWrapper _x;
        private ParaIntOnesWrapper _y;


        public override int Size
        {
            get
            {
                // Runs from this record's start to the end of _y, covering both blocks.
                return this._y.End - base._Start;
            }
        }

        public int TotID
        {
            get
            {
                return this._x.GetInt32(0);
            }
        }

        public double Height
        {
            get
            {
                return this._x.GetDouble(4);
            }
        }

        public double Width
        {
            get
            {
                return this._x.GetDouble(12);
            }
        }

        public double Unkown
        {
            get
            {
                return this._x.GetDouble(20);
            }
        }

        public int UpWallBeamSign
        {
            get
            {
                return this._x.GetInt32(28);
            }
        }

        public int UpWallBeamNum
        {
            get
            {
                return this._x.GetInt32(32);
            }
        }

        public int WallBeamSign
        {
            get
            {
                return this._x.GetInt32(36);
            }
        }

        public int WallBeamNum
        {
            get
            {
                return this._x.GetInt32(40);
            }
        }

        public int xCount
        {
            get
            {
                return this._x.GetInt32(44);
            }
        }

        public int yCount
        {
            get
            {
                return this._x.GetInt32(48);
            }
        }
     
        public int I
        {
            get
            {
                return this._x.GetInt32(52);
            }
        }

        public int J
        {
            get
            {
                return this._x.GetInt32(56);
            }
        }

        public WallBeamNumWrapper(byte[] data, int nStartPos, int nIndex)
        {
            this._buf = data;
            this._nEleIndex = nIndex;
            this.Version = YJKVersion.None;
            this._Start = nStartPos;
            // The index is doubled for the two-wide block and passed unchanged for the one-wide
            // block. Element 3, for example, uses index 6 in _x and 3 in _y.
            this._x = new ParaIntTwosWrapper(data, nStartPos, nIndex * 2, 2);
            SetParents(this._x);
            this._y = new ParaIntOnesWrapper(data, this._x.End, nIndex, 1);
            SetParents(this._y);
        }

       

        public override string ToString()
        {
            return string.Format("id{0}", this.TotID);
        }

    }
}
