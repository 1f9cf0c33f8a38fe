/*
 * Matches floors that carry a slab number against rows of a slab-rebar table and stores each
 * match's four bar strings in the element database. Floors are gathered from the document and
 * paired with the first row whose number agrees, and, by storey, whose normalised level name also
 * agrees. All matches are then written in one Insert call.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using RENLATIA.CADTools.Model;
using RENLATIA.CADTools.UI;
using RENLATIA.CADTools.Utils;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.CADTools
{
    /// <summary>
    /// 手动板配筋：板编号（按楼层时还有楼层）与表中一行相同的楼板，其四向钢筋记入元素数据库的
    /// rebar_slab_info
    /// </summary>
    public class XcInitSlabRebarByManual
    {
        /// <summary>
        /// Readonly, so this instance always works on one document.
        /// </summary>
        private readonly Document _doc;

        public XcInitSlabRebarByManual(Document doc)
        {
            _doc = doc;
        }

        /// <summary>
        /// 楼层名称去掉“标高”“LEVEL”与空格，如“标高 3”为“3”（与表中楼层的写法相同）
        /// </summary>
        private static string LevelText(string level) => level?.Replace("标高", "").Replace("LEVEL", "").Replace(" ", "");

        /// <summary>
        /// 由表中的行设置楼板的面筋与底筋：每块有板编号的楼板取编号相同（按楼层时楼层也相同）的行，
        /// 其板编号、楼层与四向钢筋由 XcSlabInfoDal.Insert 记入该楼板在 rebar_slab_info 中的行
        /// </summary>
        /// <param name="slabRebarList">表中的行</param>
        /// <param name="setSlabRebarType">按板编号或按楼层</param>
        /// <returns>记入的楼板数</returns>
        public int SetSlabRebar(List<XcSlab> slabRebarList, SetSlabRebarType setSlabRebarType)
        {
            // Rows are collected first so all floors go to the database in one call.
            var slabs = new List<XcUIBaseElem>();
            foreach (var floor in FloorUtils.GetFloorInDoc(_doc))
            {
                var slabNum = floor.LookupParameter("板编号")?.AsString();
                // Floors without a 板编号 value are never matched, even when a row has an empty
                // number.
                if (string.IsNullOrEmpty(slabNum)) continue;
                var level = _doc.GetElement(floor.LevelId)?.Name;
                // The first matching row wins. By storey, both names pass through LevelText, so
                // row "3" matches level "标高 3".
                var row = slabRebarList.FirstOrDefault(o => o.SlabNum == slabNum
                    && (setSlabRebarType == SetSlabRebarType.BySlabNum || LevelText(o.Level) == LevelText(level)));
                if (row == null) continue;
                slabs.Add(new XcUISlab
                {
                    ElemId = floor.Id.IntegerValue, NumberName = slabNum, Level = level,
                    UpXRebar = row.UpXRebar, UpYRebar = row.UpYRebar, DownXRebar = row.DownXRebar, DownYRebar = row.DownYRebar
                });
            }
            // No connection string is fetched when nothing matched; otherwise the result of Insert
            // is returned.
            return slabs.Count == 0 ? 0 : new XcSlabInfoDal(XcRevitGlobleData.GetDBConnectString(_doc)).Insert(slabs);
        }
    }
}
