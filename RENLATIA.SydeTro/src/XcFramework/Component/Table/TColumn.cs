/*
 * Table column holding a one-based position, a width that TTable.GetWidth sums, and a tag.
 */
using System;

namespace RENLATIA.XcFramework.Component.Table
{
    public class TColumn
    {
        /// <summary>
        /// 列号（列号指的是第几列，列号为1时，第一列对应行List的Index为0）
        /// </summary>
        public int Index;
        /// <summary>
        /// 列宽度
        /// </summary>
        public double Width;
        public object Tag;
    }
}
