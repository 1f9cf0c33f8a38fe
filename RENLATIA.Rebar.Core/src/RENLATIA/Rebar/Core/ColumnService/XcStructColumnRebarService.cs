/*
 * Lays longitudinal bars and closed stirrups in a structural column, taking the section and height
 * from the column's model bounding box. The constructor reads the cover and both bar texts once;
 * GetRebarDatas joins the two bar lists, and each list comes back empty when the box or its bar is
 * missing. Longitudinal bars sit one stirrup diameter inside the stirrups, and both stop one cover
 * short of the box's bottom and top.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Core.ColumnService
{
    /// <summary>
    /// 结构柱的钢筋：按柱的钢筋文字（全部纵筋、箍筋）在柱的矩形截面内布置纵筋与箍筋，上下端留保护层
    /// </summary>
    public class XcStructColumnRebarService
    {
        /// <summary>
        /// 柱的保护层厚度（毫米），柱的数据未给出时所用
        /// </summary>
        public const int DefaultCover = 20;

        /// <summary>
        /// 柱的钢筋名称
        /// </summary>
        public const string LongitudinalBarName = "纵筋", StirrupName = "箍筋";

        private readonly XcBaseColumn _column;
        private readonly XcUIBaseColumn _columnInfo;
        private readonly BoundingBoxXYZ _box;
        private readonly double _cover;
        private readonly RalvoZaGeo _mainBar;
        private readonly RalvoZaGeo _stirrup;

        /// <summary>
        /// 柱与它在 rebar_column_info 中的数据（MainBar 全部纵筋、Stirrup 箍筋、Cover 保护层、NodeSetting 节点设置）
        /// </summary>
        public XcStructColumnRebarService(XcBaseColumn column, XcUIBaseColumn columnInfo)
        {
            _column = column;
            _columnInfo = columnInfo;
            // A null view asks Revit for the model-space box, aligned to the X and Y axes; it is
            // null when the column element is.
            _box = column.Column?.get_BoundingBox(null);
            // With a null columnInfo the lifted comparison is false, so missing info and a cover
            // of 0 both fall back to 20 mm.
            _cover = (columnInfo?.Cover > 0 ? columnInfo.Cover : DefaultCover).MmToFeet();
            _mainBar = XcRebarDataUtilitys.GetRebarGeo(columnInfo?.MainBar);
            _stirrup = XcRebarDataUtilitys.GetSpacedRebarGeo(columnInfo?.Stirrup);
        }

        /// <summary>
        /// 柱的钢筋数据：纵筋与箍筋
        /// </summary>
        public List<XcBaseRebarData> GetRebarDatas()
        {
            return GetLongitudinalBar().Concat(GetStirrupBar()).ToList();
        }

        /// <summary>
        /// 纵筋：在箍筋内侧，四角各一根，其余两两分到两条 b 边（沿 X）与两条 h 边（沿 Y），按边长分配，
        /// 每边均布（根数为奇数时多的一根在第一条 b 边；不足四根时都在第一条 b 边）。纵筋两端的节点为柱的节点设置。
        /// </summary>
        public List<XcBaseRebarData> GetLongitudinalBar()
        {
            var result = new List<XcBaseRebarData>();
            if (_box == null || _mainBar == null)
            {
                return result;
            }
            // Moves to the bar centre: cover, then the stirrup, then half the main bar, e.g. 20 +
            // 8 + 10 = 38 mm for a C20 inside an 8 mm stirrup.
            double inset = _cover + StirrupDiameter + _mainBar.Diameter.MmToFeet() / 2;
            XYZ min = _box.Min + new XYZ(inset, inset, _cover);
            XYZ max = _box.Max - new XYZ(inset, inset, _cover);
            double b = max.X - min.X, h = max.Y - min.Y;
            int number = _mainBar.Number;
            if (number < 4)
            {
                // Fewer than four bars all go on the first b edge, spread over its full width.
                result.Add(Bars(min, max.Z, XYZ.BasisX, number, b));
                return result;
            }
            int pairs = (number - 4) / 2;
            // Math.Round rounds halves to even, so one pair with b equal to h goes to the h edges.
            // Example with b 400 and h 600 after inset and 12 bars: pairs 4, onB round(1.6) = 2,
            // onH 2.
            int onB = (int)Math.Round(pairs * b / (b + h));
            int onH = pairs - onB;
            // Each b edge holds its two corners plus onB; the odd leftover bar goes here, so 13
            // bars split 5 + 4 + 2 + 2.
            result.Add(Bars(min, max.Z, XYZ.BasisX, onB + 2 + number % 2, b));
            result.Add(Bars(new XYZ(min.X, max.Y, min.Z), max.Z, XYZ.BasisX, onB + 2, b));
            if (onH > 0)
            {
                // The h bars leave out the corners: onH 2 with h 600 mm gives space 200 mm, bars
                // at 200 and 400 mm.
                double space = h / (onH + 1);
                result.Add(Bars(new XYZ(min.X, min.Y + space, min.Z), max.Z, XYZ.BasisY, onH, space * (onH - 1)));
                result.Add(Bars(new XYZ(max.X, min.Y + space, min.Z), max.Z, XYZ.BasisY, onH, space * (onH - 1)));
            }
            return result;
        }

        /// <summary>
        /// 箍筋：沿截面外围（保护层内）的闭合矩形箍，从柱底到柱顶按间距布置
        /// </summary>
        public List<XcBaseRebarData> GetStirrupBar()
        {
            var result = new List<XcBaseRebarData>();
            if (_box == null || _stirrup == null)
            {
                return result;
            }
            double inset = _cover + StirrupDiameter / 2;
            XYZ min = _box.Min + new XYZ(inset, inset, _cover);
            XYZ max = _box.Max - new XYZ(inset, inset, _cover);
            result.Add(XcRebarDataUtilitys.CreateStirrups(StirrupName, _stirrup, _column.Id, min, XYZ.BasisX * (max.X - min.X),
                XYZ.BasisY * (max.Y - min.Y), max.Z - min.Z));
            return result;
        }

        /// <summary>
        /// 箍筋直径（内部单位），没有箍筋时为 0
        /// </summary>
        private double StirrupDiameter => (_stirrup?.Diameter ?? 0).MmToFeet();

        /// <summary>
        /// 一组纵筋：从 bottom 竖直到标高 top，count 根沿 normal 均布在 arrayLength 内
        /// </summary>
        private XcBaseRebarData Bars(XYZ bottom, double top, XYZ normal, int count, double arrayLength)
        {
            RalvoZaDataForShape data = XcRebarDataUtilitys.CreateBars(LongitudinalBarName, _mainBar, _column.Id, bottom,
                new XYZ(bottom.X, bottom.Y, top), normal, count, arrayLength);
            // Both ends take the same node setting from the column info.
            data.StartNodeName = _columnInfo.NodeSetting;
            data.EndNodeName = _columnInfo.NodeSetting;
            return data;
        }
    }
}
