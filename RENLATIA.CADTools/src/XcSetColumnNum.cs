using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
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
    /// 识别柱编号：每根所选标高上的柱取其外框内（没有时为最近）的柱名文字，写入“柱编号”
    /// </summary>
    public class XcSetColumnNum
    {
        private readonly Document _doc;
        /// <summary>
        /// Readonly; every match in this instance uses one pattern.
        /// </summary>
        private readonly Regex _matchName;

        public XcSetColumnNum(Document doc)
        {
            _doc = doc;
            // A column name: letters ending in Z, an optional letter and a number, such as KZ1,
            // GBZ12, KZZ2 or KZ-3. The text is trimmed and upper-cased first.
            _matchName = new Regex(@"^[A-Z]*Z[A-Z]?-?\d+");
        }

        private void ShowLayer(string layerName)
        {
            // Only the named layer is passed; it is set visible.
            XcRevitApiUtil.SetLayersVisibility(_doc, new List<string> { layerName }, true);
        }

        /// <summary>
        /// 选择导入的CAD与其上的柱编号图层，在窗口中确定图层与标高后识别；用户取消时为 Cancelled
        /// </summary>
        public Result Execute()
        {
            return XcDiscemNumForm.Discem(_doc, "柱编号", ShowLayer, SetColumnNum);
        }

        /// <summary>
        /// 由图纸中所选图层的柱名文字设置所选标高上柱的“柱编号”
        /// </summary>
        /// <param name="filePath">CAD文件</param>
        /// <param name="transform">导入的变换</param>
        /// <param name="layers">柱编号所在图层</param>
        /// <param name="levelNames">所选标高</param>
        /// <returns>图层中没有柱名文字时为 Failed</returns>
        public Result SetColumnNum(string filePath, Transform transform, List<string> layers, List<string> levelNames)
        {
            var texts = XcCadUtils.GetDwgNumTextLayerInfo(filePath, layers, transform, "柱编号", o => _matchName.IsMatch(o.ToUpper()));
            if (texts.Count == 0) return Result.Failed;
            var columns = new FilteredElementCollector(_doc).OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralColumns)
                .Where(o => levelNames.Contains(_doc.GetElement(o.LevelId)?.Name)).ToList();
            using (var transaction = new Transaction(_doc, "识别柱编号"))
            {
                transaction.Start();
                foreach (var column in columns)
                {
                    var box = column.get_BoundingBox(null);
                    if (box == null) continue;
                    // A text inside the outline is at distance 0, so it wins over any text outside.
                    var text = texts.OrderBy(o => XcGeomUtils.DistanceToOutline(box, o.Position)).First();
                    column.LookupParameter("柱编号")?.Set(text.Text.Trim());
                }
                transaction.Commit();
            }
            return Result.Succeeded;
        }
    }
}
