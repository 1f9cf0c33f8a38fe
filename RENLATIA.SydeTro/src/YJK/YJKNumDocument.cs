using RENLATIA.YJK.Base;

namespace RENLATIA.YJK
{
    /// <summary>
    /// The member number file of a YJK model: the numbers of its beams, columns and walls.
    /// </summary>
    class YJKNumDocument : FileDocument
    {
        public YJKNumDocument(string strFile) : base(strFile)
        {
        }

        public YJKNumDocument(byte[] data) : base(data)
        {
        }
    }
}
