namespace RENLATIA.YJK
{
    /// <summary>
    /// 400 墙洞口布置: one wall opening placed in a wall.
    /// </summary>
    class WallHolePositionWrapper : ElementWrapper
    {
        public WallHolePositionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
