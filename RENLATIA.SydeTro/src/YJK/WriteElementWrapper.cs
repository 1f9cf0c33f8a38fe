using RENLATIA.Common;

namespace RENLATIA.YJK
{
    /// <summary>
    /// A wrapper that builds a record to be written back into the project file. Its Size is the
    /// data length it was made with, until the record is arranged.
    /// </summary>
    class WriteElementWrapper : ElementWrapper
    {
        protected int _mnSize;
        public override int Size
        {
            get
            {
                return _mnSize;
            }
        }
        /// <summary>
        /// L5D，即已知的KK，暂不知道该属性包含了什么
        /// </summary>
        public WriteElementWrapper(byte[] data, int startPos, int nSize) : base(data, startPos)
        {
            _mnSize = nSize;
        }

        /// <summary>
        /// 将数据填充进去
        /// EBFE方式
        /// </summary>
        /// <param name="nSize">数据区长度</param>
        public WriteElementWrapper(int nSize) : base(new byte[nSize + 16], 0)
        {
            // The buffer holds nSize bytes of data plus 16 bytes of framing. For example, nSize
            // 100 gives a 116-byte array.
            _mnSize = nSize;
        }

        public override int Arrange(byte[] data, int nStartPos)
        {
            int startPos = base.Arrange(data, nStartPos);
            Expender.Cover(ItemArray[0], m_nStartPos, data, ref startPos);
            // Size is raised by the 16 framing bytes once the record is written. Calling Arrange
            // twice adds 16 twice.
            _mnSize += 16;
            return startPos;
        }
    }
}
