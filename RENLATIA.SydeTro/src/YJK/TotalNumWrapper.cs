namespace RENLATIA.YJK
{
    /// <summary>
    /// "层信息"数据
    /// </summary>
    class TotalNumWrapper : RefElementWrapper
    {
        /// <summary>
        /// 大小
        /// </summary>
        public override int Size
        {
            // Returns the byte length of one entry, so entries of the set can be laid out one
            // after another.
            get
            {
                return mSize;
            }
        }
        /// <summary>
        /// 构件总信息序号
        /// </summary>
        public int TotID { get; }

        /// <summary>
        /// Gets the 构件总信息序号2.
        /// </summary>
        /// <value>The 构件总信息序号2.</value>
        public int TotID2 { get; }

        /// <summary>
        /// Gets the 层出现次数.
        /// </summary>
        /// <value>The 层出现次数.</value>
        public int LayerNum { get; }

        /// <summary>
        /// Gets the u1.
        /// </summary>
        /// <value>The u1.</value>
        public int U1 { get; }

        /// <summary>
        /// Gets the u2.
        /// </summary>
        /// <value>The u2.</value>
        public int U2 { get; }

        /// <summary>
        /// 网格Id
        /// </summary>
        public int LineID { get; }

        /// <summary>
        /// I
        /// </summary>
        public int I { get; }

        /// <summary>
        /// J
        /// </summary>
        public int J { get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="nIndex"></param>
        public TotalNumWrapper(byte[] data, int nStartPos, int nIndex) { }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString() { return null; }
    }
}
