/*
 * Reads a counted block of MiddleInWrapper entries, each of which is a fixed 12 bytes. The count
 * sits at the start of the block and the entries follow it. Each entry exposes the ints at its
 * bytes 4 and 8 as Num and Sign.
 */
using System.Linq;

namespace RENLATIA.YJK
{
    class MiddleInsWrapper : ElementsWrapper<MiddleInWrapper>
    {
        /// <summary>
        /// The 4-byte count that CreateElements skips before the first entry is part of this size.
        /// The parent uses this size to step to the next middle block.
        /// </summary>
        public override int Size
        {
            get
            {
                // Five entries give 4 + 5*12 = 64 bytes.
                return 4 + this.m_Elements.Select(fe => fe.Size).Sum();
            }
        }

        public override int Count
        {
            get { return this.m_Elements.Count; }
        }
        protected override void CreateElements(int nPos, int nCount)
        {
            // Skips the 4-byte count that GetCountOffset places at _StartPos.
            base.CreateElements(nPos + 4, nCount);
        }
        protected override MiddleInWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            // Builds each entry over Serializer.Data rather than the data parameter.
            return new MiddleInWrapper(this.Serializer.Data, nStartPos, nIndex, nCount);
        }

        protected override int GetCountOffset()
        {
            return this._StartPos;
        }
    }
    class MiddleInWrapper : RefElementWrapper
    {

        public override int Size
        {
            get
            {
                // The 12 bytes are three 4-byte ints, and no property here maps the first one.
                return 12;
            }
        }
        public int Num
        {
            get
            {
                return this.Serializer.ReadInt32(this._Offset + 4);
            }
            set
            {
                this.Serializer.SetInt32(this._Offset + 4, value);
            }
        }
        public int Sign
        {
            get
            {
                return this.Serializer.ReadInt32(this._Offset + 8);
            }
            set
            {
                this.Serializer.SetInt32(this._Offset + 8, value);
            }
        }

        public MiddleInWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
            : base(data, nStartPos, nIndex, nCount)
        {

        }
    }
}
