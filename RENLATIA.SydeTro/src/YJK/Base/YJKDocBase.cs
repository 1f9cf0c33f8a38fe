namespace RENLATIA.YJK.Base
{
    /// <summary>
    /// A YJK foundation model file: its bytes and the version its records are read with.
    /// </summary>
    class YJKDocBase : FileDocument
    {
        public YJKBaseVersion m_VersionBase;

        /// <summary>
        /// The document that holds the main data the records are read from.
        /// </summary>
        public YJKDocBase MainEnv => this;

        public byte[] Data => m_data;

        public YJKDocBase(string strFile) : base(strFile)
        {
        }

        public YJKDocBase(byte[] data) : base(data)
        {
        }
    }
}
