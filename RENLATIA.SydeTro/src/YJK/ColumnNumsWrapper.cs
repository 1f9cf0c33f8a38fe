/*
 * Reads a 2-byte record count at _nStartPos, followed by that many 152-byte column records laid
 * end to end. Size is count × 152 + 2, e.g. 3 records take 458 bytes. CreateElements builds each
 * record at nPos, then advances nPos by ElementSize.
 */
using System;

namespace RENLATIA.YJK
{

    /// <summary>
    /// 竖向构件布置信息序列
    /// </summary>
    class ColumnNumsWrapper : ElementsWrapper<ColumnNumWrapper>
    {
        /// <summary>
        /// 大小
        /// </summary>
        public override int Size
        {
            get
            {
                Int16 length = Helper.GetShortFromByteData(_data, _nStartPos);
                return length * ColumnNumWrapper.ElementSize + 2;
            }
        }
        
        /// <summary>
        /// 构建元素
        /// </summary>
        protected override void CreateElements(int nPos, int nCount)
        {
            for (int i = 0; i < nCount; ++i)
            {
                _elements.Add(this.Create(_data, nPos, i, nCount));
                nPos += ColumnNumWrapper.ElementSize;
            }
        }
        
        /// <summary>
        /// 创建元素
        /// </summary>
        protected override ColumnNumWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            return new ColumnNumWrapper(data, nStartPos, nIndex);
        }
    }
}
