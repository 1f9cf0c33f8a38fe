/*
 * Writes a slab number onto each floor of the chosen levels from a CAD text that lies inside the
 * floor's bounding box. Execute passes ShowLayer and SetSlabNum to XcDiscemNumForm.Discem.
 * SetSlabNum takes the file, transform, layers and level names and edits all matched floors in one
 * transaction.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Common;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Model;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 识别板编号：每块所选标高上的楼板取其外框内的文字，写入“板编号”
    /// </summary>
    public class XcSetSlabNum
    {
        private readonly Document _doc;

        public XcSetSlabNum(Document doc)
        {
            _doc = doc;
        }

        private void ShowLayer(string layerName)
        {
            // Wraps the one name in a list and sets that layer visible.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }

        /// <summary>
        /// 选择导入的CAD与其上的板编号图层，在窗口中确定图层与标高后识别；用户取消时为 Cancelled
        /// </summary>
        public Result Execute()
        {
            return XcDiscemNumForm.Discem(_doc, "板编号", ShowLayer, SetSlabNum);
        }

        /// <summary>
        /// 由图纸中所选图层的文字设置所选标高上楼板的“板编号”：取楼板外框内离其中心最近的文字，框内没有文字的楼板不变
        /// </summary>
        /// <param name="filePath">CAD文件</param>
        /// <param name="transform">导入的变换</param>
        /// <param name="layers">板编号所在图层</param>
        /// <param name="levelNames">所选标高</param>
        /// <returns>图层中没有文字时为 Failed</returns>
        public Result SetSlabNum(string filePath, Transform transform, List<string> layers, List<string> levelNames)
        {
            // Every text on the layers is accepted; the filter does not test its form.
            var texts = XcCadUtils.GetDwgNumTextLayerInfo(filePath, layers, transform, "板编号", o => true);
            // Failed is returned before any transaction is opened.
            if (texts.Count == 0) return Result.Failed;
            using (var transaction = new Transaction(_doc, "识别板编号"))
            {
                transaction.Start();
                foreach (var floor in FloorUtils.GetFloorInDoc(_doc).Where(o => levelNames.Contains(_doc.GetElement(o.LevelId)?.Name)))
                {
                    var box = floor.get_BoundingBox(null);
                    if (box == null) continue;
                    // Only the X and Y of the centre are used below.
                    var center = (box.Min + box.Max) / 2;
                    // Example: a box from (0,0) to (10,6) has centre (5,3); texts inside it at
                    // (4,3) and (9,5) lie 1 and about 4.47 from the centre, so the first is taken.
                    var text = texts.Where(o => XcGeomUtils.DistanceToOutline(box, o.Position) == 0)
                        .OrderBy(o => new XYZ(o.Position.X - center.X, o.Position.Y - center.Y, 0).GetLength()).FirstOrDefault();
                    // A floor without a text inside keeps its number, and a floor lacking the
                    // parameter is skipped.
                    if (text != null) floor.LookupParameter("板编号")?.Set(text.Text.Trim());
                }
                transaction.Commit();
            }
            return Result.Succeeded;
        }
    }
}
