/*
 * Collection of BeamBaseInfoWrapper records in a byte buffer, built on ElementsWrapper. Elements
 * are created in bulk from a start position and a record count, and each single record is made
 * from the buffer, its start position, its index and the total count.
 */
namespace RENLATIA.YJK.Base
{
    class BeamBaseInfosWrapper : ElementsWrapper<BeamBaseInfoWrapper>
    {
        public override int Count
        {
            get
            {
                throw new System.ApplicationException();
            }
            set
            {
                throw new System.ApplicationException();
            }
        }
        public override int Size
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        protected override void CreateElements(int nPos, int nCount)
        {
            throw new System.ApplicationException();
        }
        protected override int GetCountOffset()
        {
            throw new System.ApplicationException();
        }

        protected override BeamBaseInfoWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            throw new System.ApplicationException();
        }
    }
}
