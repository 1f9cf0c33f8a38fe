/*
 * Describes a wall column joined to a straight wall. It adds the geometry used to cut and extend
 * that wall: the farthest cutting line, the intersection point, the extension direction and
 * length, and the collinear walls' lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    /// 和一字墙相连的墙柱的信息
    /// </summary>
    public class XcOSTWallColunmnInfo: XcWallJoinedElement
    {
        //连接的元素类型
        public XcOSTWallColumnType OSTColumn_Type { get; set; }
        //截断外墙剪力墙的最远的线
        public Line FindFarLine{ get; set; }
        //延续段方向
        public XYZ OST_Direction { get; set; }
        //延续长度，真实长度
        public double ExtendLength { get; set; }
        //和主墙夹角最大的另外的墙的进入距离
        public double MaxDistance { get; set; }
        //截断外墙的交点
        public XYZ IntersetionP { get; set; }
        //截断和非定型墙共线的墙
        public List<Line> lstOutLine { get; set; }
        //和主墙相连的墙的宽度
        public double LWidth { get; set; }
        //和一字墙连接的另一端也是连墙柱子
        public bool IsConAnotherWall { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcOSTWallColunmnInfo()
        {
            // The list starts empty, not null, so callers can add lines at once.
            lstOutLine = new List<Line>();
        }
    }
}
