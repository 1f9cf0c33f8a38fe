namespace RENLATIA.YJK
{
    /// <summary>
    /// 540 自定义模型: one user-defined record.
    /// </summary>
    class CustomWrapper : ElementWrapper
    {
        public CustomWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
