/*
 * A collection of WallChildWrapper records whose element count is read from position 56, as set by
 * GetCountOffset. Size is 64 with no elements, and 56 plus 64 per element otherwise; three
 * elements give 248. The Count override always returns 0, and setting it throws
 * InvalidOperationException.
 */
using System;
using System.Linq;


namespace RENLATIA.YJK
{
    internal class WallChildsWrapper : ElementsWrapper<WallChildWrapper>
    {
        public override int Count
        {
            get
            {
                return 0;
            }
            set
            {
                throw new InvalidOperationException();
            }
        }

        public override int Size
        {
            get
            {
                if (_eles.Count<1)
                {
                    return 64;
                }
                else
                { return 56 + 64 * _eles.Count; }
            }
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            base._eles.Clear();
            // base.Count calls the base implementation rather than the override above, and it is
            // used in place of the nCount argument.
            for (int i = 0; i < base.Count; i++)
            {
                base._eles.Add(Create(this._buffer, nPos, i, base.Count));
            }
        }

        protected override int GetCountOffset()
        {
            return 56;
        }

        protected override WallChildWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new WallChildWrapper(data, nStartPos, nIndex, nCount);
        }

        public override string ToString()
        {
            return string.Format("个数{0},大小{1}", this.Count, this.Size);
        }
    }
}
