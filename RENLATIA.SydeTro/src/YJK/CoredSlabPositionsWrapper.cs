/*
 * Reads a counted list of cored slab position records, each 72 bytes, one after another, and
 * prints them in order.
 */
using System.Text;

namespace RENLATIA.YJK
{
    class CoredSlabPositionsWrapper : ElementsWrapper<CoredSlabPositionWrapper>
    {
        public override int Size
        {
            get
            {
                // Each position record is 72 bytes, plus 4 bytes for the count; 3 positions give
                // 220.
                return _mCount * 72 + 4;
            }
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            byte[] data = m_Data;
            int nP = nPos;
            for (int i = 0; i < nCount; i++)
            {
                CoredSlabPositionWrapper wrapper = Create(data, nP, i, nCount) as CoredSlabPositionWrapper;
                // Each record hands back its buffer and end position, so the next record starts
                // where the previous one ended.
                data = wrapper.GetBuffer();
                nP = wrapper.GetCurPos();
                Add(wrapper);
            }
        }

        /// <summary>
        /// The count is read at offset 0 of the list, ahead of the records.
        /// </summary>
        protected override int GetCountOffset()
        {
            return 0;
        }

        protected override CoredSlabPositionWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new CoredSlabPositionWrapper(data, nStartPos, nIndex, nCount);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("螺栓孔 : ");
            sb.Append("\n");
            for (var i = 0; i < this.Count; i++)
            {
                sb.Append(GetElement(i).ToString());
            }
            sb.Append("\n");
            return sb.ToString();
        }

        public CoredSlabPositionsWrapper()
        {
        }
    }
}
