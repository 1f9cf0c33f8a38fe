/*
 * Lays bars on every wall, structural column, structural beam and floor of the levels the user
 * picks, then records them in the document's database. Execute shows the level window and passes
 * the chosen levels to LayRebar. LayRebar walks GetElements for each level and asks GetRebarDatas
 * for each element's bar data. Elements that yield no data are kept in NoRebarElems, which Execute
 * lists afterwards in a modeless window. Bars are made in one transaction, and the database is
 * written only after it commits.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RENLATIA.Common.Helper;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Core;
using RENLATIA.Rebar.Core.BeamReabarService;
using RENLATIA.Rebar.Core.ColumnService;
using RENLATIA.Rebar.Core.SlabService;
using RENLATIA.Rebar.Count.Bll;
using RENLATIA.Rebar.Factory;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ElemData;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.View;
using RENLATIA.Rebar.UI.ViewModel;
using RENLATIA.Rebar.Utils;
using Line = Autodesk.Revit.DB.Line;
using System.Windows.Forms;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.App
{
    /// <summary>
    /// Command that lays bars from drawings. Any model change must sit inside a transaction opened
    /// here.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class RalvoZaLay : XcBaseApp
    {
        /// <summary>
        /// 上一次布筋中没有得到钢筋的构件（墙、柱、梁、板）
        /// </summary>
        public List<SumNoRebarElem> NoRebarElems { get; } = new List<SumNoRebarElem>();

        /// <summary>
        /// 选楼层（FrmRebarLevelSel），在所选楼层的构件上布筋；有未配筋的构件时列在 FrmSumNoRebar 中
        /// </summary>
        public override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            base.Execute(commandData, ref message, elements);
            // The window receives the levels in ascending elevation.
            List<Level> levels = _doc.GetLevels().OrderBy(o => o.Elevation).ToList();
            var window = new FrmRebarLevelSel(levels);
            window.ShowDialog();
            // A null or empty choice means the window closed without a selection, so the command
            // ends before any model or database change.
            if (window.LstResultLevel == null || window.LstResultLevel.Count == 0)
            {
                return Result.Cancelled;
            }
            Result result = LayRebar(_doc, window.LstResultLevel, window.IsDeleteDB);
            if (NoRebarElems.Count > 0)
            {
                // The summary window opens with Show, not ShowDialog, so it outlives Execute; it
                // gets a handler and an ExternalEvent because model changes from a modeless window
                // must go through an external event.
                var handler = new XcExecuteEventHandler();
                new FrmSumNoRebar(NoRebarElems, handler, ExternalEvent.Create(handler)).Show();
            }
            return result;
        }

        /// <summary>
        /// 在各楼层的墙、结构柱、结构梁与楼板上按其钢筋文字布筋：一个事务中创建钢筋，钢筋行记入 DBJingFa，
        /// 构件行记入 HostProperty；没有得到钢筋的构件记入 NoRebarElems。
        /// isDeleteDB：先删去构件原有的钢筋、钢筋行与构件行再布筋。
        /// </summary>
        public Result LayRebar(Document doc, List<Level> levels, bool isDeleteDB)
        {
            string dbPath = XcRevitGlobleData.GetDBConnectString(doc);
            var rows = new List<RalvoZaDB>();
            var hosts = new List<XcHost>();
            var replacedHosts = new List<XcDelRebarDataModel>();
            // The list lives on the instance, so it is cleared here; otherwise a second call would
            // still hold the previous run's entries.
            NoRebarElems.Clear();
            using (var transaction = new Transaction(doc, "布置钢筋"))
            {
                transaction.Start();
                foreach (Level level in levels)
                {
                    foreach (KeyValuePair<string, Element> item in GetElements(doc, level))
                    {
                        Element elem = item.Value;
                        List<XcBaseRebarData> datas = GetRebarDatas(elem, dbPath);
                        // A skipped element keeps its old bars and rows even when isDeleteDB is
                        // set, because the deletion below is never reached for it.
                        if (datas.Count == 0)
                        {
                            NoRebarElems.Add(new SumNoRebarElem
                            {
                                LevelName = level.Name, LevelElevation = level.Elevation, CategoryName = item.Key, ElemName = elem.Name, ElemId = elem.Id.IntegerValue
                            });
                            continue;
                        }
                        if (isDeleteDB)
                        {
                            // Old hosted bars are deleted in the same transaction that creates the
                            // new ones; if anything throws before Commit, disposing the
                            // transaction rolls both back.
                            doc.Delete(XcDeleteRebar.GetHostedRebars(doc, elem.Id).Select(o => o.Id).ToList());
                            replacedHosts.Add(new XcDelRebarDataModel { HostID = elem.Id.IntegerValue });
                        }
                        foreach (XcBaseRebarData data in datas)
                        {
                            // Each data object creates its bar in the model, and its row is then
                            // tagged with the host's name, the level name and the category key.
                            data.CreateInstance(doc);
                            RalvoZaDB row = data.ConvertModel();
                            row.HostName = elem.Name;
                            row.LevelNum = level.Name;
                            row.ConstructionPartType = item.Key;
                            rows.Add(row);
                        }
                        // One host row is added per element that got bars; m_ID and m_iElementID
                        // both take the element id.
                        hosts.Add(new XcHost
                        {
                            m_ID = elem.Id.IntegerValue, m_iElementID = elem.Id.IntegerValue, m_strElementType = item.Key, m_strElementName = elem.Name, m_FloorName = level.Name
                        });
                    }
                }
                transaction.Commit();
            }
            // When isDeleteDB is false, replacedHosts is empty, so DeleteByHostId gets an empty
            // list and the hosts are inserted again beside any earlier rows.
            new RalvoZaBll(dbPath).Insert(replacedHosts, rows);
            var hostBll = new XcHostBll(dbPath);
            hostBll.DeleteByHostId(replacedHosts.Select(o => o.HostID).ToList());
            hostBll.Insert(hosts);
            return Result.Succeeded;
        }

        /// <summary>
        /// 楼层上的墙、结构柱、结构梁与楼板，各带其类别名称
        /// </summary>
        private static IEnumerable<KeyValuePair<string, Element>> GetElements(Document doc, Level level)
        {
            // Each collector spans the whole document; the level filter is applied afterwards. The
            // keys 墙, 柱, 梁 and 板 become ConstructionPartType and m_strElementType.
            var kinds = new[]
            {
                new KeyValuePair<string, FilteredElementCollector>("墙", new FilteredElementCollector(doc).OfClass(typeof(Wall))),
                new KeyValuePair<string, FilteredElementCollector>("柱", new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralColumns)),
                new KeyValuePair<string, FilteredElementCollector>("梁", new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_StructuralFraming)),
                new KeyValuePair<string, FilteredElementCollector>("板", new FilteredElementCollector(doc).OfClass(typeof(Floor)))
            };
            // ToList builds the list now, so LayRebar does not enumerate live collectors while its
            // transaction adds and deletes elements.
            return kinds.SelectMany(kind => kind.Value.Where(o => o.LevelId == level.Id).Select(o => new KeyValuePair<string, Element>(kind.Key, o))).ToList();
        }

        /// <summary>
        /// 构件的钢筋数据：由构件的工厂得到模型，由该类构件的服务按钢筋文字得出，再经节点处理
        /// （墙：墙上的钢筋文字参数；柱、梁、板：rebar_column_info、rebar_beam_info、rebar_slab_info 中构件的行）
        /// </summary>
        private static List<XcBaseRebarData> GetRebarDatas(Element elem, string dbPath)
        {
            // The element id is the key for the database lookups below.
            int id = elem.Id.IntegerValue;
            if (elem is Wall)
            {
                // Walls take their data from the factory model alone, with no lookup in the
                // database.
                return XcWallServiceFactory.Instance(new XcWallFactory().Create(elem)).GetRebarDatas();
            }
            if (elem is Floor)
            {
                XcBaseSlab slab = new XcSlabFactory().Create(elem);
                // The as-cast gives null when the floor has no row or the row is another type, and
                // the slab service receives that null unchanged.
                slab.XcUISlabInfo = new XcSlabInfoDal(dbPath).GetModel(id) as XcUISlab;
                return XcSlabRebarServiceFactory.Instance(slab).GetRebarDatas();
            }
            // Columns are matched by category. Anything else falls through to the beam branch,
            // which from GetElements means structural framing.
            if (elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralColumns)
            {
                XcBaseColumn column = new XcColumnFactory().Create(elem);
                var columnInfo = new XcColumnDal(dbPath).GetModel(id) as XcUIBaseColumn;
                // Without a column row the list stays empty, the node process runs on it, and the
                // column ends up in NoRebarElems.
                column.RebarDatas = columnInfo == null ? new List<XcBaseRebarData>() : new XcStructColumnRebarService(column, columnInfo).GetRebarDatas();
                new XcColumnNodeProcess(column, column.RebarDatas).Process();
                return column.RebarDatas;
            }
            XcBaseBeam beam = new XcBeamFactory().Create(elem);
            beam.UiBeam = new XcBeamInfoDal(dbPath).GetModel(id) as XcUIBaseBeam;
            if (beam.UiBeam == null)
            {
                // A beam with no row returns an empty list, so LayRebar lists it as having no
                // bars.
                return new List<XcBaseRebarData>();
            }
            // 编号 WKL 为屋面框架梁；K、WK 开头（KL、KZL、WKL）为框架梁，其余为非框架梁
            string number = beam.UiBeam.NumberName ?? string.Empty;
            // For example, "WKL3" uses the WKL service, while "KL2", "KZL1" and "L1" use the XL
            // service.
            beam.RebarDatas = number.StartsWith("WKL")
                ? new XcBeamWKLService(beam).ProcessebarRules()
                : new XcBeamXLService(beam).ProcessebarRules().Cast<XcBaseRebarData>().ToList();
            // The same node setting is passed as both node-name arguments below.
            string nodeName = beam.UiBeam.NodeSetting;
            // A null number has already become empty here, so it fails ^W?K and takes the
            // non-framed process. "KZL1" matches and takes the framed process even though it used
            // the XL service.
            XcNodeProcess process = Regex.IsMatch(number, "^W?K")
                ? (XcNodeProcess)new XcFBeamNodeProcess(beam, beam.RebarDatas, nodeName, nodeName)
                : new XcNonFBeamNodeProcess(beam, beam.RebarDatas, nodeName, nodeName);
            // The list returned is the same one that was handed to the node process.
            process.Process();
            return beam.RebarDatas;
        }
    }
}
