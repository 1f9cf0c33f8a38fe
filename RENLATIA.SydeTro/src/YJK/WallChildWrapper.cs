/*
 * Reads one per-floor record from a three-wide parameter block in the shared buffer. FloorNum and
 * Count are fixed-position integers in that block, and Size is the distance from this record's
 * start to the block's end. The constructor triples the element index, so element 2 maps to index
 * 6, and registers the block as a child through SetParents. Version is fixed at V1145.
 */
using System;
using System.Linq;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 楼层的墙厚
    /// </summary>
    internal class WallChildWrapper : RefElementWrapper
    {
        #region Fields
        private ParaIntThreesWrapper _wallNewChilds;
        #endregion

        #region Properties
        public override int Size
        {
            get
            {
                return this._wallNewChilds.End - this._Start;
            }
        }

        public int FloorNum
        {
            get
            {
                return this._wallNewChilds.GetInt32(0);
            }
        }

        public int Count
        {
            get
            {
                return this._wallNewChilds.GetInt32(40);
            }
        }
        #endregion

        #region Constructors and Destructors
        public WallChildWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            this._buf = data;
            this._nEleIndex = nIndex;
            this.Version = YJKVersion.V1145;
            this._Start = nStartPos;
            this._wallNewChilds = new ParaIntThreesWrapper(data, nStartPos, nIndex * 3, 3);

            this.SetParents(this._wallNewChilds);
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            return string.Format("楼层{0}个数{1}", this.FloorNum, this.Count);
        }
        #endregion
    }
}
