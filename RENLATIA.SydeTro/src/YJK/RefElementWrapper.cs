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
        protected int mCount => Count;
        protected int _nEleIndex
        {
            get { return Index; }
            set { Index = value; }
        }
        /// <summary>
        /// Offset in _Data after the referenced element's type, an int32 at the record's start.
        /// </summary>
        protected int beginIndex => sizeof(int);

        /// <summary>
        /// The nLength bytes at nPos of _Data.
        /// </summary>
        protected byte[] ReadValue(int nPos, int nLength)
        {
            return _Data.Slice(nPos, nLength);
        }

        protected static int ToInt32(byte[] value)
        {
            return BitConverter.ToInt32(value, 0);
        }

        protected static double ToDouble(byte[] value)
        {
            return BitConverter.ToDouble(value, 0);
        }

        public RefElementWrapper() : base()
        {

        }
        public RefElementWrapper(byte[] data, int nStartPos) : base(data, nStartPos)
        {
        }
        /// <summary>
        /// Entry nIndex of a list whose fields are read from offset 0: _Data holds the bytes from
        /// the record's start on.
        /// </summary>
        public RefElementWrapper(byte[] data, int nStartPos, int nIndex) : base(data, nStartPos)
        {
            Index = nIndex;
            _Data = data.Slice(nStartPos, data.Length - nStartPos);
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
