using System.Linq;

namespace RENLATIA.YJK
{
    class MiddlesWrapper : ElementsWrapper<MiddleWrapper>
    {
        public override int Size
        {
            get
            {
                // The 4 bytes are the count field; each middle is followed by its inner block.
                return 4 + this._elements.Select(fe => fe.Size + fe._middle.Size).Sum();
            }
        }

        public override int Count
        {
            get { return this._elements.Count; }
        }
        protected override void CreateElements(int nPos, int nCount)
        {
            base.CreateElements(nPos + 4, nCount);
        }
        protected override MiddleWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            // Each middle is followed by its inner block, so the offset is found by adding up
            // earlier entries. For example, two entries with 5 inner items each give 4 + 2*(176 +
            // 4 + 60). Entry i needs _middle set on every earlier entry.
            int nPos = nStartPos + 4;
            for (int i = 0; i < nIndex; i++)
            {
                MiddleWrapper middle = _elements[i];
                nPos += middle.Size + middle._middle.Size;
            }
            return new MiddleWrapper(this.Serializer.Data, nPos, nIndex, nCount);
        }

        protected override int GetCountOffset()
        {
            return this._StartPos;
        }
    }
}
