/*
 * Reads slab bar texts and top and bottom bar lines from an imported CAD drawing and groups them
 * into one XcSlab per floor. The first GetSlabRebar finds the drawing file and the import's
 * transform, so texts and lines arrive in model coordinates, then hands them to the second
 * overload. That overload keeps only texts the bar pattern accepts and places each one in a floor
 * by its bounding box. It takes the text's direction, and whether it is a top or bottom bar, from
 * the nearest bar line within MaxTextDistance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Common;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Model;

namespace RENLATIA.CADTools
{
    public class XcInitSlabRebarByCad
    {
        private readonly Document _doc;
        /// <summary>
        /// Built once in the constructor and shared by both text checks.
        /// </summary>
        private readonly Regex _matchSlabRebar;

        /// <summary>
        /// Farthest a bar text lies from its bar line: 1000 mm.
        /// </summary>
        public const double MaxTextDistance = 1000 / SysConfigModel.NUMBER_FOOT;

        public XcInitSlabRebarByCad(Document doc)
        {
            _doc = doc;
            // A grade sign, a diameter, "@" and a spacing, e.g. "C10@200".
            _matchSlabRebar = new Regex(@"(C|Φ|Ф|φ|ф|ɸ|∅|A|B)\d{1,2}@\d+");
        }

        /// <summary>
        /// 读取CAD导入实例的文件中文字图层的文字与顶筋、底筋图层的线（按导入的变换放到模型中），再按下面的规则识别
        /// </summary>
        public List<XcSlab> GetSlabRebar(ImportInstance import, List<string> textLayers, List<string> topLayers, List<string> bottomLayers, List<Floor> floors)
        {
            var path = XcCadUtils.GetLinkCadFilePath(_doc, import.Id);
            var trf = XcRevitApiUtil.GetInstanceTrf(import, true);
            // Top and bottom lines are read separately so the second overload can tell which layer
            // the nearest line came from.
            return GetSlabRebar(XcCadUtils.GetDwgdbTextLayerInfo(path, textLayers, trf),
                XcCadUtils.GetDwgLineLayerInfo(path, topLayers, trf), XcCadUtils.GetDwgLineLayerInfo(path, bottomLayers, trf), floors);
        }

        /// <summary>
        /// 每个板筋文字归入它所在的楼板（平面范围内），方向取离它最近的钢筋线的方向（偏 X 轴为 X 向，否则 Y 向），
        /// 顶筋或底筋取该线所在的图层；不在任何楼板内、或附近没有钢筋线的文字略去。每块有钢筋文字的楼板得一个 XcSlab。
        /// </summary>
        public List<XcSlab> GetSlabRebar(List<XcText> texts, List<Line> topLines, List<Line> bottomLines, List<Floor> floors)
        {
            var slabs = new Dictionary<Floor, XcSlab>();
            foreach (var text in texts.Where(IsSlabRebarText))
            {
                var p = new XYZ(text.Position.X, text.Position.Y, 0);
                // The text's Z is dropped before the floor test, and the first floor in list order
                // whose box outline is at distance 0 takes it, so overlapping boxes go to the
                // earlier floor.
                var floor = floors.FirstOrDefault(o => o.get_BoundingBox(null) is BoundingBoxXYZ box
                    && XcGeomUtils.DistanceToOutline(box, p) == 0);
                // Top lines come before bottom lines and OrderBy keeps that order on ties, so at
                // equal distance a top line wins.
                var line = topLines.Concat(bottomLines).Where(o => o.Distance(p) <= MaxTextDistance).OrderBy(o => o.Distance(p)).FirstOrDefault();
                if (floor == null || line == null) continue;
                if (!slabs.TryGetValue(floor, out var slab))
                {
                    slab = new XcSlab { SlabId = floor.Id.ToString(), SlabNum = floor.LookupParameter("板编号")?.AsString(), Level = floor.Level?.Name };
                    slabs.Add(floor, slab);
                }
                // A 45° line counts as X; for example, direction (0.6, 0.8) gives Y and (0.8, 0.6)
                // gives X.
                var isX = Math.Abs(line.Direction.X) >= Math.Abs(line.Direction.Y);
                slab.SlabRebarType = topLines.Contains(line) ? RebarType.UpRebar : RebarType.DownRebar;
                slab.RebarDirection = isX ? XYZ.BasisX : XYZ.BasisY;
                slab.RebarText = text.Text.Trim();
                // SlabRebarType, RebarDirection and RebarText keep the last text's values, and
                // each of the four slots keeps the last text of its kind.
                if (slab.SlabRebarType == RebarType.UpRebar && isX) slab.UpXRebar = slab.RebarText;
                else if (slab.SlabRebarType == RebarType.UpRebar) slab.UpYRebar = slab.RebarText;
                else if (isX) slab.DownXRebar = slab.RebarText;
                else slab.DownYRebar = slab.RebarText;
            }
            return slabs.Values.ToList();
        }

        internal void ShowLayer(string layerName)
        {
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }

        private bool IsSlabRebarText(XcText text)
        {
            // The pattern is matched against the text after ReplaceBarText, not the raw drawing
            // text, so it must fit that replaced form.
            return _matchSlabRebar.IsMatch(RalvoZaStrUtilitys.ReplaceBarText(text.Text));
        }

        private bool IsSlabRebarNote(XcText text)
        {
            // Uses the same pattern and replacement as IsSlabRebarText, so a string passes both or
            // neither.
            return _matchSlabRebar.IsMatch(RalvoZaStrUtilitys.ReplaceBarText(text.Text));
        }
    }
}
