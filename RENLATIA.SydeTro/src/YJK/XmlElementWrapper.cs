namespace RENLATIA.YJK
{
    /// <summary>
    /// The record of the trailing block that holds the model's text data.
    /// </summary>
    class XmlElementWrapper : ElementWrapper
    {
        public XmlElementWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
