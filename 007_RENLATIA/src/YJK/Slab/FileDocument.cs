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

        public FileDocument()
        {
        }

        public FileDocument(string strFile)
        {
            m_data = ReadFile(strFile);
        }

        public FileDocument(byte[] data)
        {
            this.m_data = data;
        }

        public virtual void Load()
        { }
    }
}
