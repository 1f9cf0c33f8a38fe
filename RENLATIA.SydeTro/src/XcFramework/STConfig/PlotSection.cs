using System;

namespace RENLATIA.XcFramework.STConfig
{
    /// <summary>
    /// 图纸配置——截面图出图配置
    /// </summary>
    [Serializable]
    public class PlotSection
    {
        /// <summary>
        /// 剖切框架梁，绘制框架梁截面
        /// </summary>
        public bool XBeam { get; set; }

        /// <summary>
        /// 剖切次梁框架梁，绘制次梁截面
        /// </summary>
        public bool YBeam { get; set; }

        /// <summary>
        /// 柱截面图中截面编号
        /// </summary>
        public bool ColumnId { get; set; }
        /// <summary>
        /// 柱截面图中截面图2
        /// </summary>
        public bool ColumnSection { get; set; }

        /// <summary>
        /// 柱截面图中标注柱距
        /// </summary>
        public bool ColumnDimension { get; set; }

        /// <summary>
        /// 图绘制支撑标高
        /// </summary>
        public bool BracketElevation { get; set; }
        /// <summary>
        /// 绘制钢结构梁
        /// </summary>
        public bool Steel { get; set; }
        /// <summary>
        /// 绘制斜柱
        /// </summary>
        public bool DiagonalBrace { get; set; }

        /// <summary>
        /// 绘制地平线
        /// </summary>
        public bool Horizon { get; set; }
        /// <summary>
        /// 绘制轴线
        /// </summary>
        public bool Grid { get; set; }
        /// <summary>
        /// Toggles the column stratification line in section drawings.
        /// </summary>
        public bool ColumnStratificationLine { get; set; }
        /// <summary>
        /// 柱截面图中标注基准标高
        /// </summary>
        public bool ElevationReference { get; set; }
        /// <summary>
        /// 柱截面图中基准梁清除
        /// </summary>
        public bool BaseBeamClear { get; set; }
        /// <summary>
        /// 绘制标高
        /// </summary>
        public bool Elevation { get; set; }
        /// <summary>
        /// 柱截面图中重绘梁楼面板
        /// </summary>
        public bool ReDrawBeamAndFloor { get; set; }
        /// <summary>
        /// 柱截面图中绘制钢梁中心线
        /// </summary>
        public bool DrawSteelCenterLine { get; set; }
        /// <summary>
        /// 柱截面图中绘制支撑
        /// </summary>
        public bool Brace { get; set; }
        /// <summary>
        /// 绘制力
        /// </summary>
        public bool Force { get; set; }
        /// <summary>
        /// Toggles hiding of ZBeam elements in section drawings.
        /// </summary>
        public bool HideZBeam { get; set; }

        /// <summary>
        /// 梯字套图方式
        /// </summary>
        public PlotTizi PlotTizi { get; set; }

        /// <summary>
        /// 柱截面图小N绘制阈值
        /// </summary>
        public double NMinForce { get; set; }
        /// <summary>
        /// 柱截面图小V绘制阈值
        /// </summary>
        public double VMinForce { get; set; }
    }
}
