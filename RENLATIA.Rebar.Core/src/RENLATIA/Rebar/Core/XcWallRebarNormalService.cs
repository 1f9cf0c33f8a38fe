/*
 * Lays out a wall's body rebar from three text parameters on the wall: horizontal distributed
 * bars, vertical distributed bars and ties. Each builder reads its text through GetRebarGeo and
 * returns an empty list when that yields null. It then takes bottom, top, thickness, cover and the
 * unit wall direction from GetWallInfo, all in Revit internal feet. Positions start at the
 * location line's first end point, moved one cover along the wall; Side gives the horizontal
 * normal, and the sign of the offset along it picks the face. Horizontal bars are outermost,
 * vertical bars sit inside them, and ties span the thickness.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Wall;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.Model;

using RENLATIA.Rebar.Core.Base;
using RENLATIA.Utilitys;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Core
{
    public class XcWallRebarNormalService : XcWallRebarBaseService
    {
        /// <summary>
        /// 暗柱与暗柱 拐角节点左右水平钢筋
        /// </summary>
        internal RalvoZaDataForShape _LeftHorRebar, _RightHorRebar;

        /// <summary>
        /// 系统 控制方式
        /// </summary>
        private XcWallRebarNormalController _controller;

        /// <summary>
        /// 是否包含顶基础
        /// </summary>
        private bool _isNoLevel;

        /// <summary>
        /// 端部暗柱附加筋计算长度
        /// </summary>
        private List<Line> lstLine;

        /// <summary>
        /// 水平附加筋
        /// </summary>
        private Line hLine;

        /// <summary>
        /// 竖向附加筋
        /// </summary>
        private Line sLine;

        /// <summary>
        /// 布筋的墙
        /// </summary>
        private readonly XcBaseWall _wall;

        /// <summary>
        /// 墙的保护层厚度（毫米），墙未给出时所用
        /// </summary>
        public const int DefaultCover = 15;

        /// <summary>
        /// 墙的钢筋文字参数（墙配筋命令写入）
        /// </summary>
        public const string HorRebarParameter = "水平分布筋", VerRebarParameter = "垂直分布筋", PullBarParameter = "拉筋";

        /// <summary>
        /// 按墙上的钢筋文字布置墙身钢筋
        /// </summary>
        public XcWallRebarNormalService(XcBaseWall wall)
        {
            // Only stores the wall; parameters and geometry are read anew on each getter call, so
            // changes to the wall show up in the next result.
            _wall = wall;
        }

        /// <summary>
        /// 竖向钢筋现在区分 层
        /// </summary>
        /// <returns></returns>
        public override List<XcBaseRebarData> GetLongitudinalBar()
        {
            // 两侧各一排，在水平分布筋内侧，沿墙长按间距布置，上下端留保护层
            RalvoZaGeo barType = GetRebarGeo(VerRebarParameter);
            if (barType == null)
            {
                return new List<XcBaseRebarData>();
            }
            XcWallParameterInfo info = GetWallInfo();
            // With no horizontal text the diameter counts as 0, and vertical bars then sit
            // directly at the cover.
            double horDiameter = (GetRebarGeo(HorRebarParameter)?.Diameter ?? 0).MmToFeet();
            // Distance from the centre line to the bar axis. For a 200 mm wall with 15 mm cover,
            // 10 mm horizontal and 12 mm vertical bars it is 100 - 15 - 10 - 6 = 69 mm, held in
            // feet here.
            double offset = info.Width / 2 - info.Cover - horDiameter - barType.Diameter.MmToFeet() / 2;
            XYZ start = _wall.LocationLine.GetEndPoint(0) + info.Demission * info.Cover;
            // Bars spread over the line length less one cover at each end; a 3000 mm wall gives
            // 2970 mm.
            double length = _wall.LocationLine.Length - 2 * info.Cover;
            // One spaced set per face, +offset toward Side and -offset opposite, so the result
            // always has two items. Each runs from bottom plus cover to top minus cover and
            // repeats along the wall direction.
            return new[] { offset, -offset }.Select(o => (XcBaseRebarData)XcRebarDataUtilitys.CreateSpacedBars(VerRebarParameter, barType, _wall.Id,
                    (start + Side(info) * o).SetValueOfZ(info.BottomZ + info.Cover), (start + Side(info) * o).SetValueOfZ(info.TopZ - info.Cover), info.Demission, length))
                .ToList();
        }

        /// <summary>
        /// 暗柱 边缘构件内部竖向钢筋布置
        /// </summary>
        /// <param name="objWallInfo"></param>
        /// <param name="barType"></param>
        /// <returns></returns>
        protected List<XcBaseRebarData> VerRebarInit(XcWallParameterInfo objWallInfo, RalvoZaGeo barType, int idxSide, List<RalvoZaGeo> barTypeList = null)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 端部暗柱,角柱,竖向钢筋布置
        /// </summary>
        /// <param name="objWallInfo"></param>
        /// <param name="barType"></param>
        /// <param name="idxSide"></param>
        /// <param name="lstSegmentLine">端部暗柱里面 需要切割的 长度</param>
        /// <returns></returns>
        protected List<XcBaseRebarData> VerRebarInit(XcWallParameterInfo objWallInfo, RalvoZaGeo barType, int idxSide, List<Line> lstSegmentLine)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 不考虑顶基础
        /// </summary>
        /// <param name="lstRebarData"></param>
        /// <returns></returns>
        private List<XcBaseRebarData> ExecuteNoLevelRebar(List<XcBaseRebarData> lstRebarData)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 水平分布钢筋
        /// </summary>
        /// <returns></returns>
        public override List<XcBaseRebarData> GetHorizontalRebar()
        {
            RalvoZaGeo barType = GetRebarGeo(HorRebarParameter);
            var result = new List<XcBaseRebarData>();
            if (barType == null)
            {
                return result;
            }
            XcWallParameterInfo info = GetWallInfo();
            var addRebar = new List<XcBaseRebarData>();
            // Side 0 comes first, so the first item is on the Side face; the spacing stays in
            // millimetres here and is converted inside GerHorizontalRebar.
            result.Add(GerHorizontalRebar(info, 0, barType, ref addRebar, barType.Spacing));
            result.Add(GerHorizontalRebar(info, 1, barType, ref addRebar, barType.Spacing));
            return result;
        }

        private void Init_Hor(out XcWallJoinedElement startColumnData, out XcWallJoinedElement endColumnData)
        {
            throw new ApplicationException();
        }
        
        /// <summary>
        /// 水平墙身分布钢筋
        /// </summary>
        /// <param name="objWallInfo"></param>
        /// <param name="idxSide">墙边对应的面  从0开始</param>
        /// <param name="barType"></param>
        /// <returns></returns>
        protected RalvoZaDataForShape GerHorizontalRebar(XcWallParameterInfo objWallInfo, int idxSide, RalvoZaGeo barType, ref List<XcBaseRebarData> p_lstAddRebar, double space, List<RalvoZaGeo> lstRebar = null)
        {
            // 最外一排，沿墙长通长（两端留保护层），从墙底到墙顶按间距 space（毫米）布置
            double offset = (objWallInfo.Width / 2 - objWallInfo.Cover - barType.Diameter.MmToFeet() / 2) * (idxSide == 0 ? 1 : -1);
            // For a 200 mm wall with 15 mm cover and 10 mm bars the offset is 100 - 15 - 5 = 80
            // mm, positive for side 0 and negative for side 1.
            XYZ side = Side(objWallInfo) * offset;
            double z = objWallInfo.BottomZ + objWallInfo.Cover;
            // Bars spread upward from bottom plus cover over the height less both covers; a 3000
            // mm wall gives 2970 mm.
            double height = objWallInfo.TopZ - objWallInfo.BottomZ - 2 * objWallInfo.Cover;
            // Start and end describe the lowest bar, one cover inside each end of the line;
            // BasisZ, the count and the height are passed for the vertical spread.
            XYZ start = (_wall.LocationLine.GetEndPoint(0) + objWallInfo.Demission * objWallInfo.Cover + side).SetValueOfZ(z);
            XYZ end = (_wall.LocationLine.GetEndPoint(1) - objWallInfo.Demission * objWallInfo.Cover + side).SetValueOfZ(z);
            return XcRebarDataUtilitys.CreateBars(HorRebarParameter, barType, _wall.Id, start, end, XYZ.BasisZ,
                XcRebarDataUtilitys.GetCount(height, space.MmToFeet()), height);
        }

        /// <summary>
        /// 节点的三类。1第一类连续节点处，
        /// 1.1 第一类洞口但水平分布筋贯通，
        /// 1.2第一类水平筋不贯通,洞口左右端没有水平筋
        ///  生前设计水平筋在洞口左右端需要弯锚
        /// </summary>
        /// <returns></returns>
        protected void NodeCalculate(XcWallJoinedElement joinElem, int idxSide, ref RalvoZaDataForShape rebarData, int EndPoint, ref List<XcBaseRebarData> p_lstAddRebar)
        {
            throw new ApplicationException();
        }


        private List<XcBaseRebarData> ExecuteShape22Rebar(RalvoZaDataForShape rebarData)
        {
            throw new ApplicationException();
        }

        private List<XcBaseRebarData> ExecuteCurvesRebar(RalvoZaDataForShape rebarData)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 不考虑顶基础
        /// </summary>
        /// <param name="rebarData"></param>
        /// <returns></returns>
        private List<XcBaseRebarData> ExecuteNoLevelRebar(RalvoZaDataForShape rebarData)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 墙身钢筋与拉筋
        /// </summary>
        public override List<XcBaseRebarData> GetRebarDatas()
        {
            // Ties come after whatever the base service returns, so they are last in the list.
            return base.GetRebarDatas().Concat(GetPullBar()).ToList();
        }

        /// <summary>
        /// 拉筋（如 "A6@600x600"：横向间距 600、竖向间距 600，只写一个时两向相同）：穿过墙厚连接两侧，
        /// 每一行沿墙长按横向间距布置，行与行按竖向间距布置
        /// </summary>
        private List<XcBaseRebarData> GetPullBar()
        {
            RalvoZaGeo barType = GetRebarGeo(PullBarParameter);
            var result = new List<XcBaseRebarData>();
            if (barType == null)
            {
                return result;
            }
            XcWallParameterInfo info = GetWallInfo();
            double verSpace = XcRebarDataUtilitys.GetTieRowSpacing(GetRebarText(PullBarParameter), barType.Spacing.MmToFeet());
            // Tie ends sit half a tie diameter inside the cover at each face, the same distance on
            // both sides.
            double offset = info.Width / 2 - info.Cover - barType.Diameter.MmToFeet() / 2;
            double height = info.TopZ - info.BottomZ - 2 * info.Cover;
            int rows = XcRebarDataUtilitys.GetCount(height, verSpace);
            XYZ start = _wall.LocationLine.GetEndPoint(0) + info.Demission * info.Cover;
            for (int i = 0; i < rows; i++)
            {
                // Rows spread evenly from bottom plus cover to top minus cover, so the real gap
                // can differ from verSpace: a 2970 mm height with 6 rows gives a 594 mm step. The
                // rows > 1 test keeps a single row from a 0/0 division (NaN) and puts it at bottom
                // plus cover; zero rows give no ties.
                double z = info.BottomZ + info.Cover + (rows > 1 ? height * i / (rows - 1) : 0);
                // Each row is one spaced set, a bar across the thickness from the far face to the
                // Side face, repeated along the wall over its length less both covers.
                result.Add(XcRebarDataUtilitys.CreateSpacedBars(PullBarParameter, barType, _wall.Id, (start - Side(info) * offset).SetValueOfZ(z),
                    (start + Side(info) * offset).SetValueOfZ(z), info.Demission, _wall.LocationLine.Length - 2 * info.Cover));
            }
            return result;
        }

        /// <summary>
        /// 墙的布筋参数（内部单位）：墙底、墙顶、墙厚、保护层与墙身方向
        /// </summary>
        private XcWallParameterInfo GetWallInfo()
        {
            // Built fresh on each call. A wall cover of 0 or less falls back to DefaultCover, 15
            // mm, about 0.049 ft once converted.
            return new XcWallParameterInfo
            {
                BottomZ = _wall.Gemotry.BottomOfWall,
                TopZ = _wall.Gemotry.TopOfWall,
                Width = _wall.Wall.Width,
                Cover = (_wall.Cover > 0 ? _wall.Cover : DefaultCover).MmToFeet(),
                Demission = (_wall.LocationLine.GetEndPoint(1) - _wall.LocationLine.GetEndPoint(0)).Normalize()
            };
        }

        /// <summary>
        /// 墙的第一侧（idxSide 为 0）所在的水平方向
        /// </summary>
        private static XYZ Side(XcWallParameterInfo info)
        {
            // Z crossed with the wall direction turns it 90° counter-clockwise seen from above, so
            // a wall running along +X gives +Y. The result is a unit vector only when the
            // direction is horizontal.
            return XYZ.BasisZ.CrossProduct(info.Demission);
        }

        /// <summary>
        /// 墙上该钢筋文字参数的值
        /// </summary>
        private string GetRebarText(string parameterName)
        {
            // A missing parameter gives null text, which is passed on as null.
            return _wall.Wall.LookupParameter(parameterName)?.AsString();
        }

        /// <summary>
        /// 墙上该钢筋文字的钢筋；没有文字或没有间距时为 null
        /// </summary>
        private RalvoZaGeo GetRebarGeo(string parameterName)
        {
            return XcRebarDataUtilitys.GetSpacedRebarGeo(GetRebarText(parameterName));
        }
    }
}
