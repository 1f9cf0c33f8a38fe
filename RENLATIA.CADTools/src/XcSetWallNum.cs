/*
 * Writes a wall number onto walls of the chosen levels from CAD texts, optionally following leader
 * lines drawn on the same layers. Execute picks a layer, shows XcDiscemWallNumForm with a 3000 mm
 * default text distance, and passes the user's choices to SetWallNum. SetWallNum converts the
 * distance to feet. For each wall with a location curve it tries leaders first and the nearest
 * text second, all in one transaction.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 识别墙编号：每面所选标高上的墙取文字距离内最近的文字，或其引线另一端的文字，写入“墙编号”
    /// </summary>
    public class XcSetWallNum
    {
        private readonly Document _doc;

        public XcSetWallNum(Document doc)
        {
            _doc = doc;
        }

        private void ShowLayer(string layerName)
        {
            // Sets just this one layer visible; other layers are not passed in.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }

        /// <summary>
        /// 选择导入的CAD与其上的墙编号图层，在窗口中确定图层、标高、文字距离与引线后识别；用户取消时为 Cancelled
        /// </summary>
        public Result Execute()
        {
            var layer = XcRevitApiUtil.PickCadLayer(_doc, "墙编号", out string filePath, out Transform transform);
            // Cancelling the layer pick ends before any form is shown.
            if (layer == null) return Result.Cancelled;
            var form = new XcDiscemWallNumForm(new List<string> { layer }, "识别墙编号", _doc.GetFilterElements<Level>().Select(o => o.Name).ToList(), null, 3000)
            {
                SetLayerVisible = ShowLayer
            };
            form.ShowDialog();
            // Any result other than Yes is treated as a cancel.
            if (form.Result != MyDialogResult.Yes) return Result.Cancelled;
            return SetWallNum(filePath, transform, form.GetSelectedLayerList(), form.GetCheckLevelList(), form.NumRange, form.IsColumnNumHasLine);
        }

        /// <summary>
        /// 由图纸中所选图层的文字设置所选标高上墙的“墙编号”。编号带引线时，一端落在墙上的引线另一端文字距离内最近的文字优先；
        /// 否则取离墙定位线文字距离内最近的文字。找不到文字的墙不变
        /// </summary>
        /// <param name="filePath">CAD文件</param>
        /// <param name="transform">导入的变换</param>
        /// <param name="layers">墙编号（及其引线）所在图层</param>
        /// <param name="levelNames">所选标高</param>
        /// <param name="numRange">文字距离（mm）</param>
        /// <param name="isColumnNumHasLine">编号带引线</param>
        /// <returns>图层中没有文字时为 Failed</returns>
        public Result SetWallNum(string filePath, Transform transform, List<string> layers, List<string> levelNames, int numRange, bool isColumnNumHasLine)
        {
            var texts = XcCadUtils.GetDwgNumTextLayerInfo(filePath, layers, transform, "墙编号", o => true);
            if (texts.Count == 0) return Result.Failed;
            // Leaders come from the same layers as the numbers; without the option the list is
            // empty and only the distance rule applies.
            var leaders = isColumnNumHasLine ? XcCadUtils.GetDwgLineLayerInfo(filePath, layers, transform) : new List<Line>();
            // For example, 3000 mm becomes about 9.84 ft, the unit of model coordinates.
            double range = ((double)numRange).MmToFeet();
            using (var transaction = new Transaction(_doc, "识别墙编号"))
            {
                transaction.Start();
                foreach (var wall in _doc.GetFilterElements<Wall>().Where(o => levelNames.Contains(_doc.GetElement(o.LevelId)?.Name)))
                {
                    if (!(wall.Location is LocationCurve location)) continue;
                    var curve = location.Curve;
                    // The point is moved to the height of the curve's start, so a level wall line
                    // measures plan distance.
                    double DistanceToWall(XYZ point) => curve.Distance(new XYZ(point.X, point.Y, curve.GetEndPoint(0).Z));
                    // Returns the text with the smallest distance within range, or null when none
                    // is in range.
                    XcText Nearest(System.Func<XYZ, double> distance) =>
                        texts.Where(o => distance(o.Position) <= range).OrderBy(o => distance(o.Position)).FirstOrDefault();
                    // A leader starts on the wall (within half its width and 10 mm) and its far
                    // end points at the number.
                    var text = leaders.Where(o => DistanceToWall(o.GetEndPoint(0)) <= wall.Width / 2 + 10.0.MmToFeet())
                        .Select(o => o.GetEndPoint(1)).Select(end => Nearest(p => new XYZ(p.X - end.X, p.Y - end.Y, 0).GetLength()))
                        .FirstOrDefault(o => o != null) ?? Nearest(DistanceToWall);
                    // Leaders are tried in list order, and the first whose far end has a text in
                    // range wins, not the closest. A 200 mm wall accepts leader starts within 110
                    // mm of its line.
                    if (text != null) wall.LookupParameter("墙编号")?.Set(text.Text.Trim());
                }
                transaction.Commit();
            }
            return Result.Succeeded;
        }
    }
}
