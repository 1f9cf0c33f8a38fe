namespace RENLATIA.YJK
{
    /// <summary>
    /// "层信息"数据（总个数）
    /// </summary>
    class TotalNumsWrapper : ElementsWrapper<TotalNumWrapper>
    {
        /// <summary>
        /// 大小
        /// </summary>
        public override int Size
        {
            // Returns the byte length of the whole set, which the caller uses to skip past every
            // entry.
            get
            {
                return mSize;
            }
        }

        /// <summary>
        /// 创建元素集
        /// </summary>
        /// <param name="nPos"></param>
        /// <param name="nCount"></param>
        protected override void CreateElements(int nPos, int nCount) { }

        /// <summary>
        /// 创建元素
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nStartPos"></param>
        /// <param name="nIndex"></param>
        /// <param name="nCount"></param>
        /// <returns></returns>
        protected override TotalNumWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount) { return null; }
    }
}
