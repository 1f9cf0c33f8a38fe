using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.Model
{
    /// <summary>
    /// 图纸详图柱详图信息
    /// </summary>
    [Serializable]
    public class XcColumnDetail
    {
        /// <summary>
        /// 外皮轴线闭合坐标点集合
        /// </summary>
        public List<XcXyz> OutEndPoints { get; set; }
        /// <summary>
        /// 内部轴线闭合坐标点集合
        /// </summary>
        public List<XcXyz> InnerEndPoints { get; set; }
        /// <summary>
        /// 箍筋集合
        /// </summary>
        public List<XcStirrupInfo> Stirrups { get; set; }
        /// <summary>
        /// 角筋集合
        /// </summary>
        public List<XcLongBarInfo> LongBars { get; set; }
        /// <summary>
        /// 角筋Horn型角筋集合
        /// </summary>
        public List<XcLongBarInfo> Horns { get; set; }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public double Rotation { get; set; }
        /// <summary>
        /// 柱名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 柱直径
        /// </summary>
        public double Diameter { get; set; }

        /// <summary>
        /// 柱详图所在坐标
        /// </summary>
        public XcXyz Location { get; set; }

        /// <summary>
        /// 柱与墙交接处墙面坐标点
        /// </summary>
        public List<List<XcXyz>> JoinPoints { get; set; }

        /// <summary>
        /// 柱与墙交接处墙体钢筋
        /// </summary>
        public List<XcLongBarInfo> JoinWallLongBars { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XcColumnDetail()
        {
            OutEndPoints = new List<XcXyz>();
            InnerEndPoints = new List<XcXyz>();
            Stirrups = new List<XcStirrupInfo>();
            LongBars = new List<XcLongBarInfo>();
            Horns = new List<XcLongBarInfo>();
            // New details start with a rotation of π, not 0.
            Rotation = Math.PI;
            Name = "";
            Diameter = 0;
            Location = new XcXyz();
            JoinPoints = new List<List<XcXyz>>();
            JoinWallLongBars = new List<XcLongBarInfo>();
        }
    }
}
