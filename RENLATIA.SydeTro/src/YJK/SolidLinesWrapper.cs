namespace RENLATIA.YJK
{
    /// <summary>
    /// The block of solid lines that follows the first blank block of the file.
    /// </summary>
    class SolidLinesWrapper : ElementWrapper
    {
        public SolidLinesWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
