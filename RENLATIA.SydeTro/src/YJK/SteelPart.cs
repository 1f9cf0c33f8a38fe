namespace RENLATIA.YJK
{
    /// <summary>
    /// A steel part of a combined section (a limb or an angle): its steel type, width, height, web
    /// thickness and flange thickness, five int32 fields one after another.
    /// </summary>
    class SteelPart
    {
        public int SteelType { get; }
        public int Width { get; }
        public int Height { get; }
        public int Thickness { get; }
        public int Thickness1 { get; }

        /// <summary>
        /// Byte length of the part's fields.
        /// </summary>
        public const int Size = 5 * sizeof(int);

        public SteelPart(byte[] data, int nPos)
        {
            SteelType = Kit.ToInt(data, nPos);
            Width = Kit.ToInt(data, nPos + 4);
            Height = Kit.ToInt(data, nPos + 8);
            Thickness = Kit.ToInt(data, nPos + 12);
            Thickness1 = Kit.ToInt(data, nPos + 16);
        }
    }
}
