using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Column
{
    /// <summary>
    /// 矩形构造柱的配筋信息
    /// </summary>
    public class XcRectangleRebarInfo:XcBaseRebarInfo
    {
        /// <summary>
        /// 四角上的钢筋的配筋
        /// </summary>
        public string Horns { get; set; }
        /// <summary>
        /// 柱宽度上额外的钢筋
        /// </summary>
        public string BSide { get; set; }
        /// <summary>
        /// 柱深度上额外的钢筋 
        /// </summary>
        public string HSide { get; set; }
        /// <summary>
        /// 箍筋的类型Circle表示圆形输入 0表示第一个输入 1第二个输入
        /// </summary>
        public string StirrupType { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcRectangleRebarInfo()
        {
        }
    }
}
