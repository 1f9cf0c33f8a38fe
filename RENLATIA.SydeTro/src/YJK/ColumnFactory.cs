/*
 * Overrides CreateElementFactory.CreateElement and AddToDocument. Both bodies throw
 * ApplicationException, so neither returns a wrapper nor touches the YJKDoc passed in.
 */
using System;

namespace RENLATIA.YJK
{
    class ColumnFactory: CreateElementFactory
    {
        #region 工厂方法
        /// <summary>
        /// 创建YJKElemntWrapper的方法
        /// </summary>
        /// <param name="nPos"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            throw new ApplicationException();

        }

        protected override void AddToDocument(YJKDoc doc, ElementWrapper ele)
        {
            throw new ApplicationException();

        }
        #endregion
    }
}
