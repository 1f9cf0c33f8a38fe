/*
 * Reads one fixed 176-byte middle record located through the inherited _Offset. The
 * MiddleInsWrapper in _middle is outside Size. MiddlesWrapper adds its size when placing the next
 * record, so _middle must be set before later entries are created.
 */
using System.Text;

namespace RENLATIA.YJK
{
    class MiddleWrapper : RefElementWrapper
    {
        public MiddleInsWrapper _middle { get; set; }

        public override int Size
        {
            get
            {
                // The record has a fixed 176 bytes, and a MiddleInsWrapper block of variable
                // length follows it.
                return 176;
            }
        }
        public int U1
        {
            get {
                return this.Serializer.ReadInt32(this._Offset + 20);
            }
            set {
                this.Serializer.SetInt32(this._Offset + 20, value);
            }
        }

        public MiddleWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
            : base(data, nStartPos, nIndex, nCount)
        {

        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(base.ToString());
            return builder.ToString();
        }
    }
}
