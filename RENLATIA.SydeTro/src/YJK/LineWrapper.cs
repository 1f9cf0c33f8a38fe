namespace RENLATIA.YJK
{
    /// <summary>
    /// 230 结构模型和PM模型共用的杆件数据: one grid line between two nodes.
    /// </summary>
    class LineWrapper : ElementWrapper
    {
        public LineWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
