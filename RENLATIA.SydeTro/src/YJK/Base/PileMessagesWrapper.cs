namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// The pile data of a cushion cap definition.
    /// </summary>
    internal class PileMessagesWrapper : ElementWrapper
    {
        public PileMessagesWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}
