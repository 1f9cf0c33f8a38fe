using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 引用类
    /// </summary>
    abstract class RefElementWrapper : ElementWrapper
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 个数
        /// </summary>
        public int Count { get; set; }
        public RefElementWrapper() : base()
        {

        }
        /// <summary>
        /// Index and Count are stored as given, and the byte data is passed to the base.
        /// </summary>
        public RefElementWrapper(byte[] data, int nStartPos, int nIndex, int nCount) : base(data, nStartPos)
        {
            Index = nIndex;
            Count = nCount;
        }

    }
}
