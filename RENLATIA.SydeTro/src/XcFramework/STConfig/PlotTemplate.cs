using System;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 图纸配置——模板图绘制配置
    /// </summary>
    [Serializable]
    public class PlotTemplate
    {
        /// <summary>
        /// 楼面板边线刷新
        /// </summary>
        public bool Updata { get; set; }
        /// <summary>
        /// 楼面板边线标注
        /// </summary>
        public bool FloorWidth { get; set; }
        /// <summary>
        /// 梁楼面板顶标高标注
        /// </summary>
        public bool FloorElev { get; set; }

        /// <summary>
        /// 绘制砼梁
        /// </summary>
        public bool STBeam { get; set; }
        /// <summary>
        /// 绘制框架钢梁
        /// </summary>
        public bool KLSteelBeam { get; set; }
        /// <summary>
        /// 绘制采光顶钢梁
        /// </summary>
        public bool CLSteelBeam { get; set; }


        /// <summary>
        /// 绘制梁顶标高，采光顶标高
        /// </summary>
        public bool BeamElevation { get; set; }
        /// <summary>
        /// 绘制柱
        /// </summary>
        public bool Column { get; set; }


        /// <summary>
        /// 柱与梁、墙距离标注
        /// </summary>
        public bool ColumnDimension { get; set; }


        /// <summary>
        /// 楼面板边线距离标
        /// </summary>
        public bool BeamDimension { get; set; }

        /// <summary>
        /// 绘制楼面板
        /// </summary>
        public bool Plant { get; set; }

        /// <summary>
        /// 垂直支撑线条样式
        /// </summary>
        public bool BraceLine { get; set; }
        /// <summary>
        /// May be null until assigned; it is a nested settings object, shared by reference unless
        /// the caller copies it.
        /// </summary>
        public PlotTizi PlotTizi { get; set; }
    }
}
