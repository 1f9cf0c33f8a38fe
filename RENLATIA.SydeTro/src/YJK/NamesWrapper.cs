/*
 * Reads a run of fixed 88-byte name records that follow a 4-byte count, with one NameWrapper per
 * entry. CreateElements steps past the count, and Create passes the start, index and count on so
 * that the base classes place each record through _Offset.
 */
using System.Linq;
using System.Text;

namespace RENLATIA.YJK
{
    class NamesWrapper : ElementsWrapper<NameWrapper>
    {
        public override int Size
        {
            get
            {
                // The 4-byte count that CreateElements skips is not included here, so callers must
                // add it themselves.
                return this.m_Elements.Select(fe => fe.Size).Sum();
            }
        }

        /// <summary>
        /// This is the number of wrappers built, not the count field stored in the buffer.
        /// </summary>
        public override int Count
        {
            get { return this.m_Elements.Count; }
        }

        protected override void CreateElements(int nPos, int nCount)
        {
            base.CreateElements(nPos + 4, nCount);
        }

        protected override NameWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new NameWrapper(this.Serializer.Data, nStartPos, nIndex, nCount);
        }
    }
    class NameWrapper : RefElementWrapper
    {

        public override int Size
        {
            get
            {
                // Every name record is 88 bytes. The fields start at offset 1, which leaves 1
                // leading byte.
                return 88;
            }
        }
        /// <summary>
        /// The two counts sit at offsets 1 and 5, and the name text starts at offset 9, right after
        /// them.
        /// </summary>
        public int NameCount
        {
            get
            {
                return this.Serializer.ReadInt32(this._Offset + 1);
            }
            set
            {
                this.Serializer.SetInt32(this._Offset + 1, value);
            }
        }
        public int NameBlack
        {
            get
            {
                return this.Serializer.ReadInt32(this._Offset + 5);
            }
            set
            {
                this.Serializer.SetInt32(this._Offset + 5, value);
            }
        }

        /// <summary>
        /// Offsets 9 through 68 hold the text, so bytes 69 to 87 of each 88-byte record are not
        /// read by this wrapper.
        /// </summary>
        public string Name
        {
            get
            {
                // The name is always read as a 60-byte slice, whatever NameCount and NameBlack
                // say.
                return this.Serializer.ReadString(this._Offset + 9, 60);
            }
            // The setter writes only the text, and NameCount and NameBlack keep their values.
            set
            {

                this.Serializer.SetString(this._Offset + 9, value);
            }
        }

        public NameWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
            : base(data, nStartPos, nIndex, nCount)
        {

        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(base.ToString());
            // The added line lists NameCount, NameBlack and Name after the base text.
            builder.AppendLine(this.ToString(this.NameCount.ToString(), this.NameBlack.ToString(), this.Name));
            return builder.ToString();
        }
    }
}
