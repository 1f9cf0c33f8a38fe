using System;
using RENLATIA.YJK.Base;

namespace RENLATIA.YJK
{
    /// <summary>
    /// API数据元素工厂基础类
    /// </summary>
    abstract class CreateBaseElementFactory
    {
        protected byte[] m_Data;
        private byte[] m_Sign;
        protected YJKBaseVersion m_version;
        public byte[] Sign { get { return m_Sign; } }
        public YJKBaseVersion Version { get { return m_version; } }
        public CreateBaseElementFactory(byte[] sign, byte[] data, YJKBaseVersion version)
        {
            m_Sign = sign;
            m_Data = data;
            m_version = version;
        }
        public CreateBaseElementFactory(byte[] sign, byte[] data)
        {
            m_Sign = sign;
            m_Data = data;
        }
        public CreateBaseElementFactory()
        {
        }
        /// <summary>
        /// The document whose main data the element is read from, and the element's start there.
        /// </summary>
        public YJKDocBase BaseDocument { get; set; }
        public int Start { get; set; }
        /// <summary>
        /// 创建YJK构件，如果指定位置构件未能成功识别，返回null.
        /// </summary>
        /// <param name="nPos">在二进制数据数组中的起始位置</param>
        /// <param name="doc">YJK总体数据文件</param>
        /// <param name="version">输入数据版本</param>
        /// <returns>YJK构件 <see cref="SectionWrapper"/></returns>
        public ElementWrapper CreateBaseElement(int nPos, YJKDocBase doc, YJKBaseVersion version)
        {
            // Only builds an element when the signature bytes match at nPos. The element is
            // registered with the document before it is returned, and the version used comes from
            // the document, not from the argument.
            if (IsMacth(nPos))
            {
                ElementWrapper ele = CreateBaseElement(nPos, doc.m_VersionBase);
                AddToDocument(doc, ele);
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
            // Data shorter than the signature from nPos cannot match, and the loop below never
            // reads past the buffer end.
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
        /// <summary>
        /// Implementations receive the raw start position and must work out where the record ends
        /// themselves.
        /// </summary>
        protected virtual ElementWrapper CreateBaseElement(int nPos, YJKBaseVersion version)
        {
            // A factory that reads no record of its own recognises nothing.
            return null;
        }
        /// <summary>
        /// A factory whose records the document does not keep adds nothing.
        /// </summary>
        protected virtual void AddToDocument(YJKDocBase doc, ElementWrapper ele)
        {
        }
    }
}
