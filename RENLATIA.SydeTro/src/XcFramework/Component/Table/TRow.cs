/*
 * Table row holding its one-based index, height, ordered cells and a tag; Clone is shallow, so the
 * copy shares the original's cell list.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.XcFramework.Component.Table
{
    /// <summary>
    /// 以行作为处理主体
    /// </summary>
    public class TRow : ICloneable
    {
        //行号（行号指的是第几行。行号为1，第一行对应行List的Index为0）
        public int Index;
        /// <summary>
        /// TTable.Measure sets this to the largest cell height the callback reports.
        /// </summary>
        public double Height;
        //行中的单元格，以按顺序的
        private IList<TCell> _Cells=new List<TCell>();
        public IList<TCell> Cells => _Cells;

        //TRow中存储的某对象
        public object Tag;

        //克隆函数
        public object Clone() => MemberwiseClone();
    }
}
