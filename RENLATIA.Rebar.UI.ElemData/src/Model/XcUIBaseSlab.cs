using Autodesk.Revit.DB;
using System;
using RENLATIA.Model;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    /// 各种楼板的父类
    /// </summary>
    public class XcUIBaseSlab:XcUIBaseElem
    {
        /// <summary>
        /// 厚度
        /// </summary>
        public int Thickness { get; set; }

        /// <summary>
        /// 顶部标高
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        /// 顶部标高
        /// </summary>
        public string TopLevel { get; set; }

        /// <summary>
        /// 顶层偏移
        /// </summary>
        public double DownOffset { get; set; }

        /// <summary>
        /// 上X方向钢筋
        /// </summary>
        public string UpXRebar { get; set; }

        /// <summary>
        /// 顶部Y方向钢筋
        /// </summary>
        public string UpYRebar { get; set; }

        /// <summary>
        /// 底部X方向钢筋
        /// </summary>
        public string DownXRebar { get; set; }

        /// <summary>
        /// 底部Y方向钢筋
        /// </summary>
        public string DownYRebar { get; set; }

        /// <summary>
        /// 面筋详细信息
        /// </summary>
        public string MDJDetail { get; set; }

        /// <summary>
        /// 其它钢筋信息
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 马凳筋信息
        /// </summary>
        public string HorseStool { get; set; }

        /// <summary>
        /// 板拉筋
        /// </summary>
        public string SlabLaj { get; set; }


        /// <summary>
        /// 线形马登筋方向  
        /// </summary>
        public XcListViewValue XXMDJDirection { get; set; }

        /// <summary>
        /// 加密拉筋
        /// </summary>
        public string PullBar { get; set; }

        /// <summary>
        ///  面筋计算方式
        /// </summary>
        public XcListViewValue MDJCalType { get; set; }

        /// <summary>
        /// 板拉筋计算方式
        /// </summary>
        public XcListViewValue PullBarCalType { get; set; }

        /// <summary>
        /// 构件类型名称
        /// </summary>
        public string ClassifyName { get; set; }

        /// <summary>
        /// 构件X标高
        /// </summary>
        public string X { get; set; }

        /// <summary>
        /// 构件Y标高
        /// </summary>
        public string Y { get; set; }

        /// <summary>
        /// 构建Z标高
        /// </summary>
        public string Z { get; set; }

        /// <summary>
        /// 是否替换上筋
        /// </summary>
        public bool ReplaceUpRebar { get; set; }

        public XcUIBaseSlab() { }

        /// <summary>
        /// Reads the element's parameters, which are stored in feet, and converts them. Multiplying
        /// by 304.8 gives millimetres, and dividing that by 1000 gives metres. All five named
        /// parameters must exist, and both level ids must resolve to a Level, or this throws.
        /// </summary>
        public XcUIBaseSlab(Element elem)
        {
            // The int cast truncates: 0.4 ft becomes 121.92 mm, which is stored as 121.
            Thickness = ((int)(elem.LookupParameter("厚度").AsDouble() * SysConfigModel.NUMBER_FOOT));
            var level = elem.Document.GetElement(elem.LookupParameter("标高").AsElementId()) as Level;
            // Bottom level plus its offset in metres. For example, an elevation of 10 ft with no
            // offset gives 3.048.
            var unitLevel = (level.Elevation + elem.LookupParameter("自标高的高度偏移").AsDouble()) * SysConfigModel.NUMBER_FOOT / 1000;
            Level = unitLevel.ToString();
            var topLevel = elem.Document.GetElement(elem.LookupParameter("顶部标高").AsElementId()) as Level;
            var topUnitLevel = (topLevel.Elevation + elem.LookupParameter("顶层偏移").AsDouble()) * SysConfigModel.NUMBER_FOOT/1000;
            TopLevel = topUnitLevel.ToString();
            // Only the top offset is stored, in metres and rounded to 4 places. For example, 1 ft
            // becomes 0.3048.
            DownOffset = Math.Round(elem.LookupParameter("顶层偏移").AsDouble() * SysConfigModel.NUMBER_FOOT / 1000, 4);
        }
    }
}
