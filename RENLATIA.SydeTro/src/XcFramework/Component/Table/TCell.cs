/*
 * Table cell holding a text value, its one-based row and column position, its row and column span,
 * and a tag; Clone is shallow, so Tag is shared.
 */
using System;

namespace RENLATIA.XcFramework.Component.Table
{
    public class TCell : ICloneable
    {
        public string Value;//单元格值

        //行号（行号指的是第几行。行号为1，第一行对应行List的Index为0）
        public int RowIndex;
        //，列号（列号指的是第几列，列号为1时，第一行对应行List的Index为0）
        public int ColIndex;

        //占据行数
        public int RowSpan;
        //占据列数
        public int ColSpan;     

        //存储Object
        public object Tag;

        //克隆函数
        public object Clone() => MemberwiseClone();
    }
}
