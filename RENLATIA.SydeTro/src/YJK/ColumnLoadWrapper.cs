/*
 * Extends LoadWrapper with a double LoadType property and an instance Create method; each accessor
 * and Create throw ApplicationException.
 */
using System;

namespace RENLATIA.YJK
{
    /// <summary>
    /// 平面荷载-柱
    /// </summary>
    class ColumnLoadWrapper : LoadWrapper
    {
        #region 属性

        public double LoadType { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        #endregion

        #region 方法

        public ColumnLoadWrapper Create(byte[] data, int nPos, YJKVersion version)
        {
            throw new ApplicationException();
        }
        #endregion

    }
}
