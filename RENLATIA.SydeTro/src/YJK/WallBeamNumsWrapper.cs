/*
 * A collection of WallBeamNumWrapper records. CreateElements clears the list and builds nCount
 * records, each given the same start position and its own index. Size is the fixed sum 60 + 24 =
 * 84.
 */
namespace RENLATIA.YJK
{
    internal class WallBeamNumsWrapper : ElementsWrapper<WallBeamNumWrapper>
    {
        public override int Size
        {
            get
            {
                return 60 + 24;
            }
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            base._eles.Clear();
            for (int i = 0; i < nCount; i++)
            {
                base._eles.Add(Create(this._buffer, nPos, i, nCount));
            }
        }

        protected override WallBeamNumWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new WallBeamNumWrapper(data, nStartPos, nIndex);
        }
    }
}
