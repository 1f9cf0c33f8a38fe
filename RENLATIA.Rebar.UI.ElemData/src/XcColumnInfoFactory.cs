/*
 * Builds the editable rebar record for a column element and writes rebar groups back to the store.
 * Create reads size, level and offset parameters and derives a bar layout from the column geometry
 * through InitColumnDetail. It then loads or reuses a cached XcUIBaseColumn through the XcContext
 * and, when asked, looks up a shared group keyed by the X and Y spans. InitColumnDetail takes the
 * vertices of one planar face of the column solid and groups them by rounded X and Y to count bars
 * and place stirrup, long-bar and extend positions. SaveColumnInfo takes a filled detail and
 * creates or updates one group record per level and bar diameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Column;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Pub;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;

namespace RENLATIA.Rebar.UI.ElemData
{
    /// <summary>
    /// 矩形柱
    /// </summary>
    public partial class XcColumnInfoFactory : IXcElemFactory
    {
        /// <summary>
        /// Element that Create reads; only the one-argument constructor sets it.
        /// </summary>
        private readonly Element _elem;
        private readonly XcContext _xcContext;
        /// <summary>
        /// Cached result of Create: the first call loads it through Select, and later calls reuse
        /// it and only refresh size, detail, radius, code and group fields.
        /// </summary>
        private XcUIBaseColumn _baseColumn;

        /// <summary>
        /// Leaves _elem and _xcContext null, so Create and SaveColumnInfo need an instance built
        /// with an element.
        /// </summary>
        public XcColumnInfoFactory()
        {
        }

        public XcColumnInfoFactory(Element elem)
        {
            _elem = elem;
            _xcContext = new XcContext();
        }

        /// <summary>
        /// Always returns the same cached column instance, refreshed from the element's current
        /// geometry and parameters.
        /// </summary>
        public XcUIBaseElem Create(bool blnQuery = true)
        {
            var pars = _elem.Parameters.Cast<Parameter>();
            //获取柱子形状和配筋信息
            var shape = XcColumnShape.Load((FamilyInstance)_elem);
            // The bar layout is built from geometry before any parameter is read and is attached
            // to the column further down on every call.
            var detail = InitColumnDetail((FamilyInstance)_elem);

            // The radius parameter is looked up by display name in a fixed order, and the first
            // name found wins.
            var r = pars.FirstOrDefault(n => n.Definition.Name == "半径");
            if (r == null)
                r = pars.FirstOrDefault(n => n.Definition.Name == "R");
            if (r == null)
                r = pars.FirstOrDefault(n => n.Definition.Name == "r");
            if (r == null)
                r = pars.FirstOrDefault(n => n.Definition.Name == "b");



            // Level and offset parameters are matched by exact display name and go into the query
            // object only when the column is first loaded.
            var strLevel = pars.FirstOrDefault(p => p.Definition.Name == "顶部标高");
            var endLevel = pars.FirstOrDefault(p => p.Definition.Name == "底部标高");
            var strOffset = pars.FirstOrDefault(p => p.Definition.Name == "顶部偏移");
            var endOffset = pars.FirstOrDefault(p => p.Definition.Name == "底部偏移");

            var b = shape.GetSpanX();
            var h = shape.GetSpanY();
            // AsDouble gives the value in Revit's internal units; it is stored unrounded as
            // ColumnRadius.
            var d = double.Parse(r.AsDouble().ToString());

            // The span is parsed as a double and rounded to the nearest whole number, so a span
            // such as 400.5 is accepted.
            var intD = (int)Math.Round(double.Parse(b.ToString()));
            // Math.Round without a mode rounds halves to even, so 400.5 becomes 400 while 401.5
            // becomes 402.
            var intH = (int)Math.Round(double.Parse(h.ToString()));

            // Select runs only while no column is cached, so levels, offsets and KId from the
            // first call are kept on later calls.
            if (_baseColumn == null)
                _baseColumn = _xcContext.Select(new XcUIBaseColumn(_elem.Id)
                {
                    XSize = intD,
                    YSize = intH,
                    StrLevel = strLevel.AsValueString(),
                    EndLevel = endLevel.AsValueString(),
                    StrOffset = double.Parse(strOffset.AsDouble().ToString()),
                    EndOffset = double.Parse(endOffset.AsDouble().ToString()),
                    KId = b.ToString() + "×" + h.ToString(),
                    ColumnDetail = detail
                });

            // This code from the detail is the default and is replaced below when a matching group
            // is found.
            _baseColumn.Code = detail.GetRebar();

            // These assignments run on every call, so the cached column follows geometry edits
            // made after it was first loaded.
            _baseColumn.ColumnDetail = detail;
            _baseColumn.XSize = intD;
            _baseColumn.YSize = intH;
            _baseColumn.ColumnRadius = d;
            if (blnQuery)
            {
                // Same key format as KId: if the spans print as 400 and 600, the key is "400×600".
                var kId = b.ToString() + "×" + h.ToString();
                var bqGroup = _xcContext.Get(new ColumnGroupDetail(kId));
                if (bqGroup != null)
                {
                    // A null ParentID or Code is looked up as 0.
                    _baseColumn.Category = _xcContext.GetCategory(bqGroup.ParentID ?? 0);
                    _baseColumn.BqGroup = bqGroup.GroupName;
                    _baseColumn.Code = _xcContext.GetCode(bqGroup.Code ?? 0);
                }
            }


            // Rebuilt on each call so it always matches the ColumnDetail just assigned.
            _baseColumn.KjColumnRebarDetail = new ColumnKjRebarDetail(_baseColumn.ColumnDetail,
                new XcColumnRebarCollection(_baseColumn.ColumnDetail));
            return _baseColumn;
        }

        /// <summary>
        /// Merges the four position lists of the detail, stamps each with a code, then groups them
        /// by level and diameter into named group records.
        /// </summary>
        public void SaveColumnInfo(XcColumnDetail detail)
        {
            var stirrup = detail.StirrupInfos;
            var corner = detail.CornerInfos;
            var extend = detail.ExtendInfos;
            var right = detail.RightInfos;
            // Union drops items its default equality treats as equal; the rest are sorted by
            // diameter, then X, then Y, all descending.
            var allInfo = stirrup.Union(corner).Union(extend).Union(right)
                .OrderByDescending(n => n.Diameter).ThenByDescending(n => n.Posotion.X).ThenByDescending(n => n.Posotion.Y)
                .ToList();
            var code = detail.GetRebar();
            foreach (var info in allInfo)
            {
                // With rebar code "K" and a position (1.5, 2) the code becomes K\[1.5,2], a
                // backslash and bracket followed by the coordinates.
                info.Code = code + "\\[" + info.Posotion.X + "," + info.Posotion.Y + "]";
            }

            // Groups are handled from the largest diameter down.
            foreach (var grouping in allInfo.GroupBy(n => new { n.Level, n.Diameter }).OrderByDescending(g => g.First().Diameter))
            {
                // Skips positions that still carry the -1 placeholder diameter set by
                // InitColumnDetail, and any zero diameter.
                if (grouping.First().Diameter <= 0) continue;
                // For level "1", diameter 12 and a Rebar of "C" the group name is 1层12C.
                var bgName = grouping.First().Level + "层" + grouping.First().Diameter + detail.Rebar;
                var bgs = _xcContext.Gets(new CColumnInfoBg() { GroupName = bgName });
                // A new record holds only this group's positions, split by concrete info type.
                if (bgs == null || bgs.Count == 0)
                {
                    _xcContext.Add(new CColumnInfoBg()
                    {
                        Category = detail.Category,
                        GroupName = bgName,
                        ColumnInfo = detail,
                        StirrupInfos = grouping.Where(n => n is XcStirrupInfo)
                            .Cast<XcStirrupInfo>().ToList(),
                        CornerInfos = grouping.Where(n => n is XcCornerInfo)
                            .Cast<XcCornerInfo>().ToList(),
                        ExtendInfos = grouping.Where(n => n is XcExtendInfo)
                            .Cast<XcExtendInfo>().ToList(),
                        RightInfos = grouping.Where(n => n is XcRightInfo)
                            .Cast<XcRightInfo>().ToList(),


                    });
                }
                else
                {
                    // Existing records with that name get a new category and detail, but their
                    // position lists are left as stored.
                    foreach (var bg in bgs)
                    {
                        bg.Category = detail.Category;
                        bg.ColumnInfo = detail;
                        _xcContext.Update(bg);
                    }
                }
            }
        }

        /// <summary>
        /// 获取矩形柱信息
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private XcColumnDetail InitColumnDetail(FamilyInstance column)
        {
            // Only the first planar face found is used; a solid with no planar face yields an
            // empty detail.
            var solid = column.GetSolid();
            var planarFace = solid.Faces.OfType<PlanarFace>().FirstOrDefault();
            if (planarFace == null)
            {
                return new XcColumnDetail();
            }
            // Computed before the circle check, although circular columns return through
            // ColumnCircleDetail without using it.
            var hasBq = RalvoZaUtil.IsColumnHasBqKj(column);
            var isCirle = XcColumnShape.Load(column).IsCircle;
            if (isCirle) return ColumnCircleDetail.InitCircleColumnDetail(column);
            //柱子顶点

            var allPoints = (from Edge o in planarFace.EdgeLoops.OfType<EdgeArray>().FirstOrDefault()
                             where o.Tessellate().Count > 1
                             let sp = o.Tessellate().First()
                             let ep = o.Tessellate().Last()
                             select Line.CreateBound(sp, ep))
                             .ToList();
            // Each edge of the face's first edge loop became a straight line from its first to
            // last tessellated point, so xyZs holds one start vertex per edge.
            var xyZs = (from o in allPoints
                        where o.Tessellate().Count > 1
                        let sp = o.Tessellate().First()
                        select sp).ToList();

            // Vertices are grouped by X rounded to two decimals away from zero, groups ascending
            // by X, each sorted by Y; a plain rectangle gives two groups.
            var horizontalGroup =
                from o in xyZs
                group o by Math.Round(o.X, 2, MidpointRounding.AwayFromZero)
                into m
                orderby m.Key
                select from o in m orderby Math.Round(o.Y, 2, MidpointRounding.AwayFromZero) select o;

            // Number of distinct rounded X values.
            var horizontalList = horizontalGroup.ToList();
            //水平方向数量
            var horizontalListCount = horizontalList.Count;
            // Same grouping with the axes swapped: by rounded Y, each group sorted by X.
            var verticalGroup =
                from o in xyZs
                group o by Math.Round(o.Y, 2, MidpointRounding.AwayFromZero)
                    into m
                orderby m.Key
                select from o in m orderby Math.Round(o.X, 2, MidpointRounding.AwayFromZero) select o;

            // Number of distinct rounded Y values.
            var verticalList = verticalGroup.ToList();
            //垂直方向数量
            var verticalListCount = verticalList.Count;

            //获取第一个钢筋
            var detail = new XcColumnDetail()
            {
                ElemId = column.Id.IntegerValue,

                //纵筋数量
                LongBarSize = verticalListCount + horizontalListCount - 2 + (verticalListCount - 1) * 2,
                //长边数量
                HorizontalCount = verticalListCount,
                //短边数量
                RectangularCount = horizontalListCount,
                IsCircle = isCirle
            };
            // Above, LongBarSize = v + h − 2 + (v − 1)·2 with v Y-groups and h X-groups; a plain
            // rectangle with v = h = 2 gives 2 + 2 − 2 + 2 = 4. HorizontalCount holds the Y-group
            // count and RectangularCount the X-group count.
            SetName(detail);
            if (!isCirle)
            {
                // Every vertex lies in exactly one Y group and one X group, so each vertex is
                // added twice, first in Y-group order, then in X-group order.
                var stirrup = new List<XcXyz>();
                foreach (var n in verticalList.SelectMany(x => x).OfType<XYZ>())
                {
                    stirrup.Add(new XcXyz(n.X, n.Y));
                }

                foreach (var n in horizontalList.SelectMany(x => x).OfType<XYZ>())
                {
                    stirrup.Add(new XcXyz(n.X, n.Y));
                }

                foreach (var n in stirrup)
                {
                    // Diameter -1 and level "0" mark positions not yet assigned; SaveColumnInfo
                    // skips them.
                    detail.StirrupInfos.Add(new XcStirrupInfo(n) { Diameter = -1, Level = "0" });
                }

                // Angle stays 0 unless both groupings are non-empty; it is measured on the face
                // from the start of the line with the smallest start X against the X axis.
                var angle = 0.0;
                if (verticalListCount > 0 && horizontalListCount > 0)
                {
                    angle = XcXYZUtilitys.AngleOnPlane(planarFace,
                        allPoints.OrderBy(n => n.GetEndPoint(0).X).First().Tessellate().First(), XYZ.BasisX);
                }
                var longBar = new List<XcXyz>();
                // The pivot is the start of the line with the smallest start X, ties broken by
                // smallest Y; the rotation axis runs vertically through it.
                Line et = allPoints.OrderBy(n => n.GetEndPoint(0).X).ThenBy(n => n.GetEndPoint(0).Y).First();

                var rotationAxis = Line.CreateBound(et.GetEndPoint(0), et.GetEndPoint(0) + XYZ.BasisZ);

                // Each edge's start point is rotated about that axis by the angle, giving long-bar
                // positions in the column's own orientation.
                foreach (var n in allPoints)
                {
                    XYZ o = n.Tessellate().First().RotatePoint(rotationAxis, angle);

                    longBar.Add(new XcXyz(o.X, o.Y));
                }

                // When the angle rounds to exactly 90 the long-bar order is reversed.
                if (Math.Round(angle, 0) == 90)
                {
                    longBar.Reverse();
                }
                foreach (var n in longBar)
                {
                    detail.LongBarInfos.Add(new XcLongBarInfo(n) { Diameter = -1, Level = "0" });
                }
            }
            // Columns where RalvoZaUtil.IsColumnHasBqKj is true return without extend positions.
            if (hasBq) return detail;
            var allCornerInfos = detail.LongBarInfos;
            // offset = long-bar count minus twice the stirrup count; a zero or negative offset
            // makes each Take below yield nothing.
            var offset = allCornerInfos.Count - detail.StirrupInfos.Count * 2;


            // When there are fewer distinct X than Y values, the offset positions with the
            // smallest X − Y come first and those with the largest X − Y follow, each batch sorted
            // by X then Y.
            if (horizontalListCount < verticalListCount)
            {
                foreach (var item in allCornerInfos.OrderBy(n => n.Posotion.X - n.Posotion.Y).Take(offset).OrderBy(n => n.Posotion.X).ThenBy(n => n.Posotion.Y))
                {
                    // Levels count up across both loops ("1", "2", …) in insertion order, all with
                    // diameter 12; a position can land in both batches if offset exceeds half the
                    // count.
                    detail.ExtendInfos.Add(new XcExtendInfo(item.Posotion) { Diameter = 12, Level = (detail.ExtendInfos.Count + 1).ToString() });


                }
                foreach (var item in allCornerInfos.OrderByDescending(n => n.Posotion.X - n.Posotion.Y).Take(offset)
                    .OrderBy(n => n.Posotion.X).ThenBy(n => n.Posotion.Y))
                {

                    detail.ExtendInfos.Add(new XcExtendInfo(item.Posotion) { Diameter = 12, Level = (detail.ExtendInfos.Count + 1).ToString() });

                }
            }
            else
            {
                // Otherwise the largest X − Y batch is added first and the smallest X − Y batch
                // second, each sorted by descending Y then X.
                foreach (var item in allCornerInfos.OrderByDescending(n => n.Posotion.X - n.Posotion.Y).Take(offset)
                    .OrderByDescending(n => n.Posotion.Y).ThenByDescending(n => n.Posotion.X))
                {

                    detail.ExtendInfos.Add(new XcExtendInfo(item.Posotion) { Diameter = 12, Level = (detail.ExtendInfos.Count + 1).ToString() });

                }
                foreach (var item in allCornerInfos.OrderBy(n => n.Posotion.X - n.Posotion.Y).Take(offset)
                    .OrderByDescending(n => n.Posotion.Y).ThenByDescending(n => n.Posotion.X))
                {

                    detail.ExtendInfos.Add(new XcExtendInfo(item.Posotion) { Diameter = 12, Level = (detail.ExtendInfos.Count + 1).ToString() });

                }
            }


            return detail;
        }
    }
}
