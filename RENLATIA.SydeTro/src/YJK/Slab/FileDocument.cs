using System;
using System.IO;

namespace RENLATIA.YJK.Slab
{
    class FileDocument
    {
        protected byte[] m_data;

        /// <summary>
        /// Reads the whole file into memory. A file of 2 GB or more would overflow the int cast of
        /// the length.
        /// </summary>
        protected byte[] ReadFile(string file)
        {
            if (!File.Exists(file))
                throw new Exception("找不到数据文件\"" + file + "\"!");

            FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
            byte[] binary = new byte[fileStream.Length];
            // A single Read call is trusted to fill the buffer, and its return value is not
            // checked.
            fileStream.Read(binary, 0, (int)fileStream.Length);
            fileStream.Close();
            return binary;
        }

        /// <summary>
        /// The file the document was read from; null for a document given as bytes.
        /// </summary>
        public string FilePath { get; protected set; }

        /// <summary>
        /// The document that holds the bytes when there is no file to read.
        /// </summary>
        public FileDocument CustomDocument { get; set; }

        public byte[] Data
        {
            get { return m_data; }
        }

        public FileDocument()
        {
        }

        public FileDocument(string strFile)
        {
            m_data = ReadFile(strFile);
            FilePath = strFile;
        }

        public FileDocument(byte[] data)
        {
            this.m_data = data;
            CustomDocument = this;
        }

        public virtual void Load()
        { }
    }
}
