using System;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    ///非定型剪力墙开洞，通常，添加了两个过梁，都是水平钢筋，  
    ///进入过梁的类别，墙上的开洞是不等距的
    /// </summary>
    public class XcOSTWallNonNode : XcWallJoinedElement
    {
        /// <summary>
        /// 相连墙的厚度
        /// </summary>
        public double JoinedWallWidth { get; set; }
        /// <summary>
        /// 相连墙的坐标线
        /// </summary>
        public Line WallLine { get; set; }
        /// <summary>
        /// 相连的墙的类型
        /// </summary>
        public XcOSTWallType JoinedWallType { get; set; }
        /// <summary>
        /// 两个墙坐标线的交点
        /// </summary>
        public XYZ IntersectPoint { get; set; }
        /// <summary>
        /// 相连墙体坐标线的方向向量
        /// </summary>
        public XYZ JoinedDirection { get; set; }
        /// <summary>
        /// 交点距离定型墙的距离
        /// </summary>
        public double SublengthToMainWall { get; set; }
        /// <summary>
        /// 与定型墙判断的方向是否一致
        /// </summary>
        public bool IsSameDiretion { get; set; }
        //角度信息
        public AngleInfo XjAngleInfo { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcOSTWallNonNode()
        {
        }
    }
    /// <summary>
    /// 两线的角度信息
    /// </summary>
    public class AngleInfo
    {
        //当前线的方向
        public XYZ CurrentLineDirection { get; set; }
        //另一根线的方向方向
        public XYZ AnotherLineDirection { get; set; }
        //两线的角度
        public double Angle { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AngleInfo()
        {
        }
    }
}
