namespace RENLATIA.YJK
{
    /// <summary>
    /// The standard storey block that comes before the Standard2 table.
    /// </summary>
    class StandardsWrapper : ElementWrapper
    {
        public StandardsWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
