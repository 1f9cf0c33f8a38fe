namespace RENLATIA.YJK
{
    /// <summary>
    /// YJK字符数据
    /// </summary>
    class StringWrapper : RefElementWrapper
    {
        /// <summary>
        /// 大小
        /// </summary>
        public override int Size
        {
            // Returns the byte length recorded for this string entry, which the caller uses to
            // advance through the data.
            get
            {
                return mSize;
            }
        }

        /// <summary>
        /// 名称个数
        /// </summary>
        public int NameCount { get; }

        /// <summary>
        /// 名称Black
        /// </summary>
        public int NameBlack { get; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="nIndex"></param>
        /// <param name="nCount"></param>
        public StringWrapper(byte[] data, int nStartPos, int nIndex, int nCount) { }

        /// <summary>
        /// A string field of nSize bytes at nStartPos.
        /// </summary>
        public StringWrapper(byte[] data, int nStartPos, int nSize) : base(data, nStartPos)
        {
            mSize = nSize;
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
