using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// API数据元素工厂类
    /// </summary>
    abstract class CreateElementFactory
    {
        protected byte[] m_Data;
        private byte[] m_Sign;
        protected YJKVersion m_version;
        public byte[] Sign { get { return m_Sign; } }
        public YJKVersion Version { get { return m_version; } }
        public CreateElementFactory(byte[] sign, byte[] data, YJKVersion version)
        {
            m_Sign = sign;
            m_Data = data;
            m_version = version;
        }
        /// <summary>
        /// This constructor leaves m_version at its default value.
        /// </summary>
        public CreateElementFactory(byte[] sign, byte[] data)
        {
            m_Sign = sign;
            m_Data = data;
        }
        public CreateElementFactory()
        {
        }
        /// <summary>
        /// The file's data, under the names the factories use.
        /// </summary>
        protected byte[] _Data => m_Data;
        protected byte[] _data => m_Data;
        protected byte[] _DataList => m_Data;
        protected byte[] _buffer => m_Data;
        protected byte[] data => m_Data;
        protected byte[] m_data => m_Data;
        protected byte[] m_elementData => m_Data;
        protected byte[] buffer => m_Data;
        protected byte[] dataBytes => m_Data;
        /// <summary>
        /// The index of the element being created: how many this factory has made before it.
        /// </summary>
        protected int m_Index;
        protected int m_nIndex => m_Index;
        /// <summary>
        /// 创建YJK构件，如果指定位置构件未能成功识别，返回null.
        /// </summary>
        /// <param name="nPos">在二进制数据数组中的起始位置</param>
        /// <param name="doc">YJK总体数据文件</param>
        /// <param name="version">输入数据版本</param>
        /// <returns>YJK构件 <see cref="SectionWrapper"/></returns>
        public ElementWrapper CreateElement(int nPos, YJKDoc doc, YJKVersion version)
        {
            // Builds an element only on a signature match; the version passed to the override is
            // doc.Version and the parameter is ignored. The element is added to the document
            // before it is returned.
            if (IsMacth(nPos))
            {
                ElementWrapper ele = CreateElement(nPos, doc.Version);
                AddToDocument(doc, ele);
                m_Index++;
                return ele;
            }
            return null;
        }
        public bool IsMacth(int nPos)
        {
            return IsMacth(nPos, m_Sign);
        }
        protected bool IsMacth(int nPos, byte[] sign)
        {
            // Guards the comparison loop against reading past the end of m_Data near the end of
            // the buffer.
            if (m_Data.Length - nPos < sign.Length)
            {
                return false;
            }
            bool bResult = true;
            for (int i = 0; i < sign.Length; ++i)
            {
                if (m_Data[nPos + i] != sign[i])
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }
        protected abstract ElementWrapper CreateElement(int nPos, YJKVersion version);
        /// <summary>
        /// A factory whose records the document does not keep adds nothing.
        /// </summary>
        protected virtual void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
        }
    }
}
