/*
 * Maps walls to wall-zone names from the wall data table, for the document given at construction.
 * GetWallNumDic treats the second entry from ImportCad.GetRebarQueryInfo as an XML path and loads
 * it as a DataTable. It keeps the XcWallRebarInfo rows and pairs each with the first wall whose
 * type's "厚度" in millimetres, as text, equals the row's WallWidth.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 手动初始化墙区号
    /// </summary>
    public class XcInitWallNumByManual
    {
        private readonly Document _doc;

        [Arthas]
        public  XcInitWallNumByManual(Document doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// 获取墙类型和墙区号的对应关系
        /// </summary>
        [Arthas]
        public Dictionary<Element, string> GetWallNumDic()
        {
            var dic = new Dictionary<Element, string>();
            var dists = ImportCad.GetRebarQueryInfo(_doc);
            var excelData = dists[1];//墙数据表格
            var dt = XcDataTableUtils.ConvertXmlToDataTable(excelData);
            var list = XcDataTableUtils.GetCadElementInfos(dt);
            var wallRebarInfos = list.OfType<XcWallRebarInfo>().ToList();
            var walls = WallSelecter.Walls();
            foreach (var wallRebarInfo in wallRebarInfos)
            {
                // The match compares text, so a thickness that prints as "200" matches WallWidth
                // "200" but not "200.0". Rows with equal widths all find the same first wall.
                var item = walls.Where(o => o.WallType.LookupParameter("厚度").AsDouble().FeetToMm().ToString()
                == wallRebarInfo.WallWidth).FirstOrDefault();
                if (item != null)
                {
                    var wall = _doc.GetElement(item.Id);
                    // A second table row matching the same wall is skipped, so the first row wins
                    // and the result never holds duplicate walls.
                    if (!dic.ContainsKey(wall))
                        dic.Add(wall, wallRebarInfo.WallName);
                }
            }
            return dic;
        }
    }
}
