/*
 * Derives from CreateElementFactory and overrides its two hooks, CreateElement(nPos, version) and
 * AddToDocument(doc, ele). Both throw ApplicationException, so this factory yields no element and
 * changes no YJKDoc.
 */
using System;

namespace RENLATIA.YJK
{
    class CircleColumnSignFactory: CreateElementFactory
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
