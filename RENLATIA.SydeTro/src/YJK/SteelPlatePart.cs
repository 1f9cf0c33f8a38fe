namespace RENLATIA.YJK
{
    /// <summary>
    /// A plate of a combined section: its height and thickness, two int32 fields.
    /// </summary>
    class SteelPlatePart
    {
        public int 高度 { get; }
        public int 厚度 { get; }

        public SteelPlatePart(byte[] data, int nPos)
        {
            高度 = Kit.ToInt(data, nPos);
            厚度 = Kit.ToInt(data, nPos + 4);
        }
    }
}
