/*
 * Two factories build different wrappers for a record offset: the delete factory passes the length
 * of its Sign to a DeleteElementWrapper, and the other reads a ColumnPositionWrapper.
 */
namespace RENLATIA.YJK
{
    /// <summary>
    /// 创建柱位置删除工厂类
    /// </summary>
    class ColumnPositionDeleteFactory : CreateElementFactory
    {
        /// <summary>
        /// 创建元素
        /// </summary>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new DeleteElementWrapper(base._data, nPos, Sign.Length, version);
        }
    }

    /// <summary>
    /// 创建柱位置工厂类
    /// </summary>
    class ColumnPositionFactory : CreateElementFactory
    {
        /// <summary>
        /// 创建元素
        /// </summary>
        protected override ElementWrapper CreateElement(int nPos, YJKVersion version)
        {
            return new ColumnPositionWrapper(base._data, nPos, version);
        }
    }
}
