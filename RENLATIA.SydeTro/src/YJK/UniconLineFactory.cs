namespace RENLATIA.YJK
{
    /// <summary>
    /// 钢构件数据
    /// </summary>
    class UniconLineFactory : CreateElementFactory
    {
        /// <summary>
        /// 创建元素
        /// </summary>
        /// <param name="nPos"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version) { return null; }
        /// <summary>
        /// 添加到文档
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ele"></param>
        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele) { }
    }
}
