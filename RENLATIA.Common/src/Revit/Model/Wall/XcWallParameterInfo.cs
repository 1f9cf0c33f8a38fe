using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;

namespace RENLATIA.Common.Revit.Model.Wall
{
    /// <summary>
    /// Collected parameters for generating wall rebar: anchorage lengths, the Z range, cover, width
    /// and spacing.
    /// </summary>
    public class XcWallParameterInfo
    {
        /// <summary>
        /// ZjLength goes with Zjcount; both are taken as given.
        /// </summary>
        public double ZjLength { get; set; }
        /// <summary>
        /// 钢筋的锚固长度
        /// </summary>
        public double Lae_Hor { get; set; }
        /// <summary>
        /// 钢筋的锚固长度
        /// </summary>
        public double Lae_12_Hor { get; set; }
        /// <summary>
        /// 钢筋的锚固长度
        /// </summary>
        public double Lae_Ver { get; set; }
        /// <summary>
        /// 钢筋的锚固长度
        /// </summary>
        public double Lae_12_Ver { get; set; }
        /// <summary>
        /// 墙的底部Z值
        /// </summary>
        public double BottomZ { get; set; }
        /// <summary>
        /// 墙的顶部Z值
        /// </summary>
        public double TopZ { get; set; }
        /// <summary>
        /// 墙的保护层厚度
        /// </summary>
        public double Cover { get; set; }
        /// <summary>
        /// 墙的宽度
        /// </summary>
        public double Width { get; set; }
        //墙的方向向量
        public XYZ Demission { get; set; }

        /// <summary>
        /// RealHeight is kept separately from TopZ minus BottomZ.
        /// </summary>
        public double RealHeight { get; set; }
        public int Zjcount { get; set; }
        /// <summary>
        /// Vertical and horizontal bar spacings in the same length units as Width and Cover.
        /// </summary>
        public double SpaceRebarVer { get; set; }
        public double SpaceRebarHor { get; set; }

        //墙的顶部梁信
        public XcWallBeamInfo TopBeam { get; set; }
        //墙底部的梁信
        public XcWallBeamInfo BottomBeam { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallParameterInfo()
        {
        }
    }

    /// <summary>
    /// 墙配筋页面的呈现数据
    /// </summary>
    public class XcWallPjInfoTotal
    {
        /// <summary>
        /// 墙的编号
        /// </summary>
        public string WallNum { get; set; }
        /// <summary>
        /// 水平筋信息
        /// </summary>
        public XcWallPjItem WallHorizontalBar { get; set; }
        /// <summary>
        /// The list form of the horizontal bars, one entry per row or group.
        /// </summary>
        public List<XcWallPjItem> WallHorizontalBars { get; set; }
        /// <summary>
        /// 竖向分布钢筋的信息
        /// </summary>
        public List<XcWallPjItem> WallLongitudinalBar { get; set; }
        /// <summary>
        /// 拉筋的配筋
        /// </summary>
        public XcWallLj WallStirrupBar { get; set; }
        /// <summary>
        /// 左上右下墙侧是否设置箍筋
        /// </summary>
        public bool LajEncryption { get; set; }
        /// <summary>
        /// 左下侧箍筋信息
        /// </summary>
        public XcWallLjEncryption LeftDownEncryption { get; set; }
        /// <summary>
        /// 右上墙侧箍筋信息
        /// </summary>
        public XcWallLjEncryption RightUpEncryption { get; set; }
        /// <summary>
        /// 轴压比
        /// </summary>
        public string AxisPressRatio { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallPjInfoTotal()
        {
            WallHorizontalBars = new List<XcWallPjItem>();
            WallLongitudinalBar = new List<XcWallPjItem>();
        }
    }
    /// <summary>
    /// 普通钢筋的信息
    /// </summary>
    public class XcWallPjItem:XcBaseWallPj
    {
        /// <summary>
        /// 布筋间距
        /// </summary>
        public int Space { get; set; }
        /// <summary>
        /// 排数
        /// </summary>
        public int RowCount { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallPjItem()
        {
        }
    }
    /// <summary>
    /// 拉筋的配筋信息
    /// </summary>
    public class XcWallLj : XcBaseWallPj
    {
        /// <summary>
        /// SpaceX is the spacing in the other direction from SpaceY.
        /// </summary>
        public int SpaceX { get; set; }
        //拉钢筋肢的间距
        public int SpaceY { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallLj()
        {
        }
    }
    /// <summary>
    ///钢筋端部箍筋的配筋信息
    /// </summary>
    public class XcWallLjEncryption:XcBaseWallPj
    {
        /// <summary>
        /// Number of horizontal bars and vertical spacing in the end zone.
        /// </summary>
        public int HorNumber { get; set; }
        public int VerSpace { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcWallLjEncryption()
        {
        }
    }
    /// <summary>
    /// 钢筋的配筋基类
    /// </summary>
    public class XcBaseWallPj
    {
        /// <summary>
        /// 对应的钢筋类型
        /// </summary>
        public string RebarType { get; set; }
        /// <summary>
        /// 配筋信息
        /// </summary>
        public string RebarInfo { get; set; }
        /// <summary>
        /// 钢筋的直径
        /// </summary>
        public int Diameter { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcBaseWallPj()
        {
        }
    }
}
