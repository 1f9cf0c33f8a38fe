/*
 * Plain data on a wall's slope, bend and extension and on the floors at its base and top; the
 * empty constructor leaves flags false, numbers 0 and vectors null.
 */
using Autodesk.Revit.DB;
using System;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model
{
    public class XcWallAttachInfo
    {
        //墙的倾斜角度
        public double SlopeAngel { get; set; }
        //是否有折角
        public bool Isbend { get; set; }
        //是否有延长段
        public bool IsExtend { get; set; }
        //是否是斜抽墙内侧
        public bool IsInnerSlopeWall { get; set; }
        //延伸段的长度
        public double Exlength { get; set; }
        //折角所处的方位 
        public XYZ BendingDirection { get; set; }
        /// <summary>
        /// Heights and thicknesses are stored as given, with no conversion here.
        /// </summary>
        public double BaseFloorHight { get; set; }
        public double BaseFloorThinckNess { get; set; }
        public double TopFloorHight { get; set; }
        public double TopFloorThinckNess { get; set; }

        //底板的折角竖向钢筋的方向
        public XYZ FoundationBendVector { get; set; }
        //延长段的终点
        public XYZ ExPoint { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallAttachInfo()
        {
        }
    }
}
