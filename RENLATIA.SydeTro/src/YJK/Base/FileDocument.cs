/*
 * Holds a model file's raw bytes for derived documents. The path constructor keeps the path and
 * reads the bytes only when the file exists, otherwise leaving m_data null. The byte constructor
 * takes a buffer as given. Load is an empty hook to override.
 */
using System.IO;

namespace RENLATIA.YJK.Base
{
    internal class FileDocument
    {
        protected byte[] m_data;
        /// <summary>
        /// The model file the document is read from.
        /// </summary>
        protected string m_strFile;



        protected byte[] ReadFile(string file)
        {
           return MNative.ReadAllBytes(file);
        }

        public FileDocument()
        {
        }
        public FileDocument(string strFile)
        {
            m_strFile = strFile;
            if (File.Exists(strFile))
            {
                m_data = ReadFile(strFile);
            }
        }
        public FileDocument(byte[] data)
        {
            m_data = data;
        }

        public virtual void Load()
        {

        }

    }
}
