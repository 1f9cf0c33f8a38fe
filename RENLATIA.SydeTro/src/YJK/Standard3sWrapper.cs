/*
 * Builds the list of 80-byte Standard3Wrapper records, taking their count from the four bytes
 * right after the Standard2 count.
 */
namespace RENLATIA.YJK
{
    internal class Standard3sWrapper : ElementsWrapper<Standard3Wrapper>
    {
        public override int Size => 80;
        public override int Count => MainDataWrapper.ReadInt(_Data, _nStartPos + Datas.MainData.StdFloorPos.Offset + 4);

        protected override void CreateElements(int nPos, int nCount)
        {
            for (int i = 0; i < nCount; i++)
            {
                // As in Standard2sWrapper, the position moves by 80 before each record, so the
                // first one starts at nPos + 80.
                nPos += Size;
                Elements.Add(Create(_Data, nPos, i, nCount));
            }
        }

        protected override Standard3Wrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new Standard3Wrapper(data, nStartPos, nIndex, nCount);
        }
    }
}
