/*
 * Collection of BeamChildWrapper records in a byte buffer, built on ElementsWrapper in the same
 * way as BeamBaseInfosWrapper. A BeamBaseInfoWrapper holds one of these in its _beamchild field.
 * Count can be both read and set, and the offset of the stored record count comes from
 * GetCountOffset. CreateElements works from a start address and a record count, while Create
 * builds each single record from the buffer, start position, index and total count.
 */
using System;

namespace RENLATIA.YJK.Base
{
    class BeamChildsWrapper : ElementsWrapper<BeamChildWrapper>
    {
        public override int Count
        {
            get
            {
                throw new System.ApplicationException();
            }
            set
            {
                throw new System.ApplicationException();
            }
        }
        public override int Size
        {
            get
            {
                throw new System.ApplicationException();
            }
        }
        /// <summary>
        /// 创建子数据
        /// </summary>
        /// <param name="nPos">地址</param>
        /// <param name="nCount">数据数量</param>
        protected override void CreateElements(int nPos, int nCount)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// 获取数据偏移
        /// </summary>
        /// <returns>偏移值</returns>
        protected override int GetCountOffset()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// 单体数据
        /// </summary>
        protected override BeamChildWrapper Create(byte[] data, int nStartPos, int nIndex, int nCount)
        {
            throw new System.ApplicationException();
        }

        public override string ToString()
        {
            throw new System.ApplicationException();
        }
        
    }
}
