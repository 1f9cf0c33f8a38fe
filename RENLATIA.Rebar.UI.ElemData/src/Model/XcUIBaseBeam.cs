/*
 * Beam model extending XcUIBaseElem with Revit geometry (the beam's Level object and its location
 * Line) and many string reinforcement fields. The static Get turns element ids into models. It
 * resolves each id in the document, drops ids with no element and filters by level. It then fills
 * identity, level and line from Revit and copies only the stirrup from the XcBeamInfoDal record.
 * Number-prefix filtering comes last. Every model Get returns is a plain XcUIBaseBeam, never a
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using MoreLinq;
using RENLATIA.Common.Helper;
using RENLATIA.DBHelper;
using Formatting = Newtonsoft.Json.Formatting;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-梁模型属性
    /// </summary>
    public class XcUIBaseBeam : XcUIBaseElem
    {
        /// <summary>
        /// The parameterless constructor is the only constructor on the beam base.
        /// </summary>
        public XcUIBaseBeam()
        {
        }

        /// <summary>
        ///     梁线（定位线），箍筋按其长度覆盖
        /// </summary>
        public Line CoveredRangeLine { get; set; }

        /// <summary>
        ///     梁所在的标高
        /// </summary>
        public Level ElementLevel { get; set; }

        /// <summary>
        ///     由文档中的梁（图元 Id 为 ids）读出梁模型：图元、编号（梁编号）、标高、梁线与其在 rebar_beam_info 中的箍筋。
        ///     level 不为空且 allLevels 为 false 时只取该标高的梁，numberPrefix 不为空时只取编号以其开头的梁。
        /// </summary>
        public static IList<XcUIBaseBeam> Get(Document doc, Level level, bool allLevels, string numberPrefix, List<int> ids)
        {
            // One XcBeamInfoDal is built per call from the document's connection string and reused
            // for every element's GetModel lookup in the query below.
            var dal = new XcBeamInfoDal(XcRevitGlobleData.GetDBConnectString(doc));
            // Null elements are dropped before the level filter reads LevelId. The level filter
            // passes everything when allLevels is true or level is null; otherwise it compares
            // LevelId with level.Id. A missing 梁编号 parameter or null value becomes an empty
            // NumberName. CoveredRangeLine is null unless the location is a curve that is a Line.
            // The prefix filter runs last because NumberName exists only after projection.
            // Example: ids {101, 102} with 102 absent and prefix "KL"; 101 numbered "KL3" gives
            // one model. ToList runs the whole query before return.
            return ids.Select(id => doc.GetElement(new ElementId(id))).Where(o => o != null)
                .Where(o => allLevels || level == null || o.LevelId == level.Id)
                .Select(o => new XcUIBaseBeam
                {
                    _elem = o,
                    ElemId = o.Id.IntegerValue,
                    NumberName = o.LookupParameter("梁编号")?.AsString() ?? string.Empty,
                    ElementLevel = doc.GetElement(o.LevelId) as Level,
                    Level = (doc.GetElement(o.LevelId) as Level)?.Name,
                    CoveredRangeLine = (o.Location as LocationCurve)?.Curve as Line,
                    Stirrup = (dal.GetModel(o.Id.IntegerValue) as XcUIBaseBeam)?.Stirrup
                })
                .Where(o => string.IsNullOrEmpty(numberPrefix) || o.NumberName.StartsWith(numberPrefix)).ToList();
        }

        /// <summary>
        ///     层
        /// </summary>
        public string Level { get; set; }

        /// <summary>
        ///     始端高差
        /// </summary>
        public double StartOffset { get; set; }

        /// <summary>
        ///     末端高差
        /// </summary>
        public double EndOffset { get; set; }

        /// <summary>
        ///     上部通长筋
        /// </summary>
        public string UpLongBar { get; set; }

        /// <summary>
        ///     下部通长筋
        /// </summary>
        public string DownLongBar { get; set; }

        /// <summary>
        ///     结构筋或抗扭筋
        /// </summary>
        public string StructureOrTorsion { get; set; }

        /// <summary>
        ///     箍筋
        /// </summary>
        public string OtherStirrup { get; set; }

        /// <summary>
        ///     左支座钢筋
        /// </summary>
        public string LeftSupportBar { get; set; }

        /// <summary>
        ///     右支座钢筋
        /// </summary>
        public string RightSupportBar { get; set; }

        /// <summary>
        ///     阶梯中间筋
        /// </summary>
        public string StepMiddleRebar { get; set; }

        /// <summary>
        /// Get fills none of these section, normal-position, step or level strings, so models it
        /// returns leave them null.
        /// </summary>
        public string SectionSize { get; set; }
        public string OppAngleRebar { get; set; }
        public string NormalPosWaist { get; set; }
        public string NormalPosStirrup { get; set; }
        public string NormalPosDownLongBar { get; set; }
        public string NormalNumOfSeg { get; set; }
        public string StepNum { get; set; }
        public string StartLevel { get; set; }
        public string EndLevel { get; set; }

        /// <summary>
        ///     插入变截面钢筋
        /// </summary>
        public string InsertBarInfo { get; set; }

        /// <summary>
        ///     通长筋描述
        /// </summary>
        public string LongBarStr { get; set; }

        /// <summary>
        ///     墙柱贯通布置
        /// </summary>
        public string WallPerBar { get; set; }

        /// <summary>
        ///     端部压弯加强
        /// </summary>
        public string HorBarTurnAdd { get; set; }

        /// <summary>
        /// On models built by Get, SecBSide and SecHSide stay 0 and NumOfSeg and PullBar stay null.
        /// </summary>
        public double SecBSide { get; set; }
        public double SecHSide { get; set; }
        public string NumOfSeg { get; set; }
        public string PullBar { get; set; }
        /// <summary>
        /// This is the only reinforcement field Get fills, copied from the XcBeamInfoDal record
        /// with the same element id. It is null when GetModel returns null or a model that is not
        /// an XcUIBaseBeam.
        /// </summary>
        public string Stirrup { get; set; }

        /// <summary>
        ///     梁表 rebar_beam_info 的其余列：纵筋首末跨调整、腰筋、抗扭筋、箍筋排数、节点弯钩、锚固、搭接、特殊构造、构造标注及第2至20道箍筋
        /// </summary>
        public string AdjustTopFirst { get; set; }

        public string AdjustTopLast { get; set; }

        public string AdjustBottomFirst { get; set; }

        public string AdjustBottomLast { get; set; }

        public string BendingWeb { get; set; }

        public string TorsionalReinforcement { get; set; }

        public string StirrupRow { get; set; }

        public string NodeHooking { get; set; }

        public string Anchor { get; set; }

        public string LapConnection { get; set; }

        public string LapConnectName { get; set; }

        public string LapJointSettings { get; set; }

        public string SpecialConstruction { get; set; }

        public string ConstructionLabel { get; set; }

        /// <summary>
        /// Stirrup2 to Stirrup20 extend the single Stirrup field above; Get fills none of them.
        /// </summary>
        public string Stirrup2 { get; set; }

        public string Stirrup3 { get; set; }

        public string Stirrup4 { get; set; }

        public string Stirrup5 { get; set; }

        public string Stirrup6 { get; set; }

        public string Stirrup7 { get; set; }

        public string Stirrup8 { get; set; }

        public string Stirrup9 { get; set; }

        public string Stirrup10 { get; set; }

        public string Stirrup11 { get; set; }

        public string Stirrup12 { get; set; }

        public string Stirrup13 { get; set; }

        public string Stirrup14 { get; set; }

        public string Stirrup15 { get; set; }

        public string Stirrup16 { get; set; }

        public string Stirrup17 { get; set; }

        public string Stirrup18 { get; set; }

        public string Stirrup19 { get; set; }

        public string Stirrup20 { get; set; }
    }
}
