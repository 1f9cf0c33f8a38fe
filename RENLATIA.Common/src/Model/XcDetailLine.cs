/*
 * A serializable line segment given by two end points. The constructor gives each end a fresh
 * point, so LineStart and LineEnd are non-null until a caller replaces them.
 */
using Autodesk.Revit.DB;
using System;
using System.Runtime.CompilerServices;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 图纸详图线
    /// </summary>
    [Serializable]
    public class XcDetailLine
    {

        /// <summary>
        /// 线段开始点
        /// </summary>
        public XcDetailLinePoint LineStart { get; set; }
        /// <summary>
        /// 线段结束点
        /// </summary>
        public XcDetailLinePoint LineEnd { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcDetailLine()
        {
            LineStart = new XcDetailLinePoint();
            LineEnd = new XcDetailLinePoint();
        }
    }
}
