namespace RENLATIA.YJK
{
    /// <summary>
    /// 210 层数据: one storey of the model.
    /// </summary>
    class LayerWrapper : ElementWrapper
    {
        public LayerWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
