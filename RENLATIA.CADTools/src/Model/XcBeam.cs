using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// A beam read from the drawing: its line, layer, name and annotation text. The setters are
    /// internal, so only code in this assembly fills it and outside callers see it as read-only.
    /// </summary>
    public class XcBeam
    {
        string _tempStr = "";

        /// <summary>
        /// 梁顶
        /// </summary>
        public string BarTop { get; internal set; }

        /// <summary>
        /// 梁低
        /// </summary>
        public string BarBottom { get; internal set; }

        /// <summary>
        /// 构件及腰筋
        /// </summary>
        public string BarDJXJ { get; internal set; }

        /// <summary>
        /// 钢筋锚固
        /// </summary>
        public string BarHook { get; internal set; }

        /// <summary>
        /// 梁顶标高HD
        /// </summary>
        public string BarMiddle { get; internal set; }

        /// <summary>
        /// 梁偏移
        /// </summary>
        public double BeamOffset { get; internal set; }

        /// <summary>
        /// 梁尺寸及类型
        /// </summary>
        public string BeamType { get; internal set; }

        /// <summary>
        /// 梁线
        /// </summary>
        public Line Curve { get; internal set; }

        /// <summary>
        /// 梁图层信息
        /// </summary>
        public string Layer { get; internal set; }

        /// <summary>
        /// 梁名称
        /// </summary>
        public string Name { get; internal set; }

    }

    /// <summary>
    /// 自动匹配梁时临时存的钢筋信息
    /// </summary>
    [Serializable]
    public class XcBeamRebarInfo
    {
        /// <summary>
        /// 梁ID
        /// </summary>
        public int ElementId { get; set; }

        /// <summary>
        /// 梁编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 梯子梁级数
        /// </summary>
        public string StepNum { get; set; }

        /// <summary>
        /// 上通长筋
        /// </summary>
        public string UpLongRebar { get; set; }

        /// <summary>
        /// 下通长筋
        /// </summary>
        public string DownLongRebar { get; set; }

        /// <summary>
        /// 左支座筋
        /// </summary>
        public string LeftSupportRebar { get; set; }

        /// <summary>
        /// 右支座筋
        /// </summary>
        public string RightSupportRebar { get; set; }

        /// <summary>
        /// 中间联梯筋
        /// </summary>
        public string StepMiddleRebar { get; set; }

        /// <summary>
        /// 箍筋信息
        /// </summary>
        public string StirrupRebar { get; set; }

        /// <summary>
        /// 侧面纵筋
        /// </summary>
        public string SideRebar { get; set; }

        /// <summary>
        /// 梁中小跨梁栏板底标高
        /// </summary>
        public string DiagonalRebar { get; set; }

        /// <summary>
        /// 底筋加密
        /// </summary>
        public string NormalPosDownLongBar { get; set; }

        /// <summary>
        /// 箍筋加密
        /// </summary>
        public string NormalPosStirrup { get; set; }

        /// <summary>
        /// 腰筋加密
        /// </summary>
        public string NormalPosWaist { get; set; }
    }

  
    /// <summary>
    /// One row of a beam rebar table. Name and Level come from XcBaseRebarTableInfo, and every cell
    /// is kept as raw text.
    /// </summary>
    public class XcBeamTableInfo: XcBaseRebarTableInfo
    {
        public XcBeamTableInfo()
        {
        }

        /// <summary>
        /// 由配筋表的一行（列见 XcExcelHelper.ColumnNames）创建；截面如 300x600 得宽、高，梁高同高
        /// </summary>
        public XcBeamTableInfo(System.Data.DataRow row)
        {
            Name = row[0] as string;
            Level = row[1] as string;
            Section = row[2] as string;
            var size = (Section ?? string.Empty).ToLower().Split('x', '×', '*');
            Width = size[0].Trim();
            Height = size.Length > 1 ? size[1].Trim() : null;
            BeamHeight = Height;
            All = row[3] as string;
            UpBar = row[5] as string;
            DownBar = row[6] as string;
            SideBar = row[7] as string;
            Stirrups = row[9] as string;
        }

        /// <summary>
        /// 梁高
        /// </summary>
        public string BeamHeight { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 高
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// 总筋
        /// </summary>
        public string All { get; set; }

        /// <summary>
        /// 上部筋
        /// </summary>
        public string UpBar { get; set; }

        /// <summary>
        /// 下部筋
        /// </summary>
        public string DownBar { get; set; }

        /// <summary>
        /// 箍筋
        /// </summary>
        public string Stirrups { get; set; }

        /// <summary>
        /// 侧部筋(附加)
        /// </summary>
        public string SideBar { get; set; }
    }

    /// <summary>
    /// 自动匹配梁时临时存的钢筋信息
    /// </summary>
    public class XcclsCADBeamRebarInfo: XcBeamRebarInfo
    {
        /// <summary>
        /// Excluded from JSON, so a deserialized object has a null m_line even when the source
        /// object had one.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Line m_line { get; set; }

        public int b { get; set; }

        public int h { get; set; }

        public string SectionSize { get; set; }

        /// <summary>
        /// 判断方向
        /// </summary>
        public bool blnBeamVectorHor { get; set; }


        /// <summary>
        /// Unlike m_line, these lines are not marked JsonIgnore and are written out with the
        /// object.
        /// </summary>
        public List<Line> polyLines { get; set; }

        public bool MatchRebar { get; set; }

    }
}
