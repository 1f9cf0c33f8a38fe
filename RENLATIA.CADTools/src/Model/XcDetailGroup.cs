/*
 * Models a Revit detail group whose straight location line serves as the range line for slab rebar
 * placement. GetDetailGroupProfile turns stored rebar location points into segments perpendicular
 * to that range line and caches them in DetailGroupProfile. The static GetCrossSlabRebarLine finds
 * the group's floors crossed by a given main rebar line and shifts the location points by a
 * start-location setting and the support's offset. Through a ref argument it then returns a main
 * line lengthened in 40 mm steps, oriented with the range line, and adjusted by whether matching
 * elements exist at either end. IsSingleSide tests location points against a support or slab
 * bounding box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Newtonsoft.Json.Linq;
using RENLATIA.Common;
using RENLATIA.Common.Collections;
using RENLATIA.Common.Entities;
using RENLATIA.Common.RevitEx;
using RENLATIA.Common.RevitExternal;
using RENLATIA.Common.Utlis;
using RENLATIA.Common.Utlis.Calc;
using RENLATIA.Common.RevitExternal.Extensions;
using RENLATIA.Common.RevitExternal.Filters;
using RENLATIA.Common.RevitExternal.Models;
using RENLATIA.Common.RevitExternal.Model;
using RENLATIA.Common.RevitExternal.Select;
using RENLATIA.Rebar.UI.ElemData.Config.Data;
using RENLATIA.Rebar.UI.ElemData.Model;
using System.Windows;

namespace RENLATIA.CADTools.Model
{
    /// <summary>
    /// 详图线——模型对象
    /// </summary>
    public class XcDetailGroup
    {
        /// <summary>
        /// 详图线对象
        /// </summary>
        public readonly Group Group;

        /// <summary>
        /// 详图线范围线
        /// </summary>
        public Line RangeLine { get; }

        /// <summary>
        /// 范围线内的钢筋主线
        /// </summary>
        public Line RebarMainLine { get; private set; }

        /// <summary>
        /// 定制标准
        /// </summary>
        public RENLATIA.Common.Revit.Model.Rebar.RalvoZaGeo RebarGeo { get; }

        /// <summary>
        /// 文档
        /// </summary>
        public Document Doc { get; set; }

        /// <summary>
        /// 标高
        /// </summary>
        public Level Level { get; set; }

        /// <summary>
        /// 板对象
        /// </summary>
        public Floor Slab { get; }

        /// <summary>
        /// 板对象
        /// </summary>
        public XcSlab2 XcSlab { get; set; }

        /// <summary>
        /// 侧板处理标志
        /// </summary>
        public bool IsSideMark { get; }

        /// <summary>
        /// 范围线向量
        /// </summary>
        public XYZ XVec { get; }

        /// <summary>
        /// 范围线水平向量
        /// </summary>
        public XYZ YVec { get; }

        /// <summary>
        /// 支座图元
        /// </summary>
        public Element SupportElement { get; }
        /// <summary>
        /// 支座图元(纵多)
        /// </summary>
        public List<Element> SupportElementList { get; }

        /// <summary>
        /// 两侧属性板
        /// </summary>
        public List<Floor> TwoSideSlab { get; set; }

        public List<Element> CrossElements { get; set; }

        /// <summary>
        /// 是否为跨板钢筋线
        /// </summary>
        public bool IsCrossSlab { get; }

        /// <summary>
        /// 板标高
        /// </summary>
        public double SlabElevation { get; }

        /// <summary>
        /// 位置和钢筋长度
        /// </summary>
        public Dictionary<XYZ, string> DicLocAndLen { get; }

        /// <summary>
        /// 是否所有支座钢筋长度相同（仅位于对象内使用）
        /// </summary>
        public bool IsAllSpreadRebarSame { get; }

        /// <summary>
        /// 获取详图线轮廓集合（垂直于范围线的线段集合）
        /// </summary>
        /// <param name="rebarStartSetting"></param>
        /// <param name="rebarLengthContainsSupSetting"></param>
        /// <returns></returns>
        public List<Line> GetDetailGroupProfile(string rebarStartSetting, string rebarLengthContainsSupSetting)
        {
            var lines = new List<Line>();
            // With no main line, range line or location map there is nothing to project, so an
            // empty list comes back and DetailGroupProfile is left as it was.
            if (RebarMainLine == null || RangeLine == null || DicLocAndLen == null)
                return lines;
            // Keys are taken in order of distance from the main line's start, so segments come out
            // in order along the rebar; keys 0.5 ft and 2 ft from the start yield the 0.5 ft
            // segment first.
            foreach (var item in DicLocAndLen.OrderBy(o => o.Key.DistanceTo(XcLineEx.Start(RebarMainLine))))
            {
                var result = RangeLine.Project(item.Key);
                // A key lying on the range line itself (its projection almost equal to the key) is
                // skipped, since a zero-length segment cannot be created; a null projection is
                // skipped too.
                if (result == null || result.XYZPoint.IsAlmostEqualTo(item.Key))
                    continue;
                // Each segment runs from the foot of the perpendicular on RangeLine to the
                // location key, so its length is that key's offset from the range line.
                lines.Add(Line.CreateBound(result.XYZPoint, item.Key));
            }
            // The list is cached in DetailGroupProfile as well as returned, so later readers see
            // the result of the last call.
            DetailGroupProfile = lines;
            return lines;
        }

        /// <summary>
        /// 过滤轮廓线
        /// </summary>
        public List<Line> DetailGroupProfile { get; private set; }

        /// <summary>
        /// 范围线起点的交点
        /// </summary>
        public XYZ IntersectPoint { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="group"></param>
        public XcDetailGroup(Group group)
        {
            // Only the group, its document and the range line are set here; every other property
            // keeps its default until assigned.
            this.Group = group;
            Doc = group.Document;
            // RangeLine is the group's location curve when that curve is a straight Line; any
            // other kind of location leaves it null.
            RangeLine = group.Location is LocationCurve curve ? curve.Curve as Line : null;
        }

        #region Private
        #region 获取CAD中的跨板钢筋信息

        /// <summary>
        /// 获取跨板钢筋信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="detailGroup"></param>
        /// <param name="dicLocAndLen"></param>
        /// <param name="supportElement"></param>
        /// <param name="supportElements"></param>
        /// <param name="isSideMark"></param>
        /// <param name="rebarStartLocation"></param>
        /// <param name="rebarMainLine"></param>
        /// <param name="rangeLine"></param>
        /// <param name="newRebarMainLine"></param>
        /// <param name="toRangeStartLength"></param>
        /// <returns></returns>
        public static bool GetCrossSlabRebarLine(Document doc, Group detailGroup, Dictionary<XYZ, string> dicLocAndLen, Element supportElement, List<Element> supportElements, bool isSideMark, string rebarStartLocation, Autodesk.Revit.DB.Line rebarMainLine, Autodesk.Revit.DB.Line rangeLine, ref Line newRebarMainLine, ref double toRangeStartLength)
        {
            //获取详图线中与rebarMainLine相交的板
            var floors = detailGroup.GetMemberIds().Select(doc.GetElement).OfType<Floor>().ToList();
            var dicFinal = new Dictionary<XYZ, Element>();  //筛选出与钢筋线相交体积最大的板，避免连续标注，切分板的影响

            // GetConnectedElements takes the ids of the floors that are members of the group plus
            // the main line; each entry it yields pairs a line (Key) with elements (Value), and
            // the loop reduces these to one floor per distinct point.
            var lstIds = floors.Select(o => o.Id).ToList();
            var dicRebarMainLine = XcElementQuery.GetConnectedElements(doc, lstIds, rebarMainLine);
            foreach (var dic in dicRebarMainLine)  //针对连续放置问题处理
            {
                //计算交点个数
                var count = 0;
                // count is a by-ref counter filled by GetIntersectPoints; only non-null points are
                // kept, and an entry with none is skipped.
                var ptL = dic.Value.Select(o => XcElementQuery.GetIntersectPoints(doc, new List<Element> { o }, dic.Key, ref count)).Where(o => o != null).ToList();
                if (ptL.Count == 0)
                    continue;
                var start = XcLineEx.Start(dic.Key);
                // The dedupe key is the point reached from the entry line's start, along the main
                // line's direction, by the largest Y gap between that start and the found points;
                // start Y 0 with points at Y 1.2 and -3.0 gives a step of 3.0.
                XYZ newPt = XcXYZEx.GetPoint(rebarMainLine.Direction, start, ptL.Max(o => Math.Abs(o.Y - start.Y)));
                var floor = dic.Value.OrderByDescending(p => XcPrismEx.New(p.Id.IntegerValue).Volume2).FirstOrDefault();
                // Of the entry's elements the one with the largest Volume2 is kept, and an entry
                // whose key point is already taken is ignored, so the first entry wins for each
                // point.
                if (floor == null || dicFinal.ContainsKey(newPt))
                    continue;
                dicFinal.Add(newPt, floor);
            }

            // With no floor found on the main line the method reports failure and leaves both ref
            // outputs untouched.
            if (dicFinal.Count == 0)
            {
                return false;
            }

            #region 生成基础顶部(底部钢筋主线)

            // Location keys are shifted only for a non-side mark with a known support; the
            // support's 偏移值 parameter and fixed millimetre offsets (divided by 304.8 to get feet)
            // set the length of a temporary line built at each '@' key.
            if (!isSideMark && supportElement != null)
            {
                Line tempLine = rebarMainLine.Clone() as Line;
                // Only entries whose length text contains '@' drive the shift; tempLine is
                // reassigned on each pass, so a second '@' key starts from the already shortened
                // length.
                foreach (var pt in from item in dicLocAndLen where item.Value.Contains("@") select item.Key)
                {
                    // The order of these Contains tests matters: '尽端梁外侧' and '梁外侧主钢筋' both contain
                    // '梁外侧', so the longer phrase is tested first or excluded explicitly.
                    if (rebarStartLocation.Contains("尽端梁外侧"))  //以尽端梁外侧为起点标记要减去支座偏移
                    {
                        // Worked example: a tempLine 10 ft long with 偏移值 rounded to 4 ft gives 10
                        // - (4 - 1085/304.8) ≈ 10 - 0.4403 = 9.5597 ft; here the support is cast
                        // to FamilyInstance for the read.
                        tempLine = XcLineEx.Create(XcDirection.XAxisDirection, pt, tempLine.Length - (Math.Round((supportElement as FamilyInstance).GetParamValue<double>("偏移值"), 5) - 1085 / 304.8));
                        // Every key, not only the '@' one, is moved by the vector from the new
                        // line's end to pt; assigning dicLocAndLen replaces only this method's
                        // local reference, not the caller's dictionary.
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                    else if (rebarStartLocation.Contains("梁外侧") && !rebarStartLocation.Contains("梁外侧主钢筋"))  //起点为梁外侧
                    {
                        tempLine = XcLineEx.Create(XcDirection.XAxisDirection, pt, tempLine.Length - (Math.Round((supportElement as FamilyInstance).GetParamValue<double>("偏移值"), 5) - 785 / 304.8));
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                    else if (rebarStartLocation.Contains("梁边框起始位置"))  //起点为梁边框起始位置
                    {
                        // Unlike the neighbouring branches, both the rounded 偏移值 and the 50 mm are
                        // subtracted from the length here.
                        tempLine = XcLineEx.Create(XcDirection.XAxisDirection, pt, tempLine.Length - Math.Round(supportElement.GetParamValue<double>("偏移值"), 5) - 50 / 304.8);
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                    else if (rebarStartLocation.Contains("构造起步"))  //起点为构造起步位置
                    {
                        // Here the length is half the support's 宽度 parameter rather than a
                        // reduction of the current length.
                        tempLine = XcLineEx.Create(XcDirection.XAxisDirection, pt, supportElement.GetParamValue<double>("宽度") / 2);
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                    else if (rebarStartLocation.Contains("梁外侧主钢筋"))  //以梁外侧主钢筋为起点
                    {
                        tempLine = XcLineEx.Create(XcDirection.XAxisDirection, pt, tempLine.Length - (Math.Round(supportElement.GetParamValue<double>("偏移值"), 5) - 825 / 304.8));
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                    else if (rebarStartLocation.Contains("梁边框行筋位置"))  //以梁边框行筋位置为起点
                    {
                        // This branch keeps tempLine's own direction; the other branches build
                        // along XcDirection.XAxisDirection.
                        tempLine = XcLineEx.Create(tempLine.Direction, pt, tempLine.Length - (Math.Round(supportElement.GetParamValue<double>("偏移值"), 5) - 50 / 304.8));
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                    else if (rebarStartLocation.Contains("梁边框初始末端"))  //设置梁边框始末端
                    {
                        // Only the rounded 偏移值 is subtracted, with no fixed millimetre offset.
                        tempLine = XcLineEx.Create(XcDirection.XAxisDirection, pt, tempLine.Length - Math.Round(supportElement.GetParamValue<double>("偏移值"), 5));
                        var tempDics = dicLocAndLen.ToDictionary(i => i.Key.Add(pt.Subtract(tempLine.GetEndPoint(1))), p => p.Value);
                        dicLocAndLen = tempDics;
                    }
                }
            }

            #endregion

            //重新定义详图线范围线(跨板钢筋托梁侧标注，在中间标注末端点前移，不满足上托)
            Line pLine = XcElementQuery.GetPerpendicualrLine(dicFinal, rebarMainLine, dicLocAndLen, supportElement, new List<Element>());
            // When either support input is null and a perpendicular line was found, the main line
            // restarts at that line's first end point; it loses 150 mm when its end point's X
            // measured from XcMathHelper.Zero is below 2 mm, and otherwise keeps its length.
            if ((supportElement == null || supportElements == null) && pLine != null)
            {
                rebarMainLine = XcLineEx.Create(rebarMainLine.Direction, pLine.GetEndPoint(0), rebarMainLine.Length - (rebarMainLine.GetEndPoint(1).Subtract(XcMathHelper.Zero).X < 2 / 304.8 ? 150 / 304.8 : 0) );
            }

            // Locations are re-keyed by their distance from the range line's start; ToDictionary
            // throws if two points share a distance, and Max on the next line throws if the map is
            // empty.
            var dicDist = dicLocAndLen.ToDictionary(o => o.Key.DistanceTo(rangeLine.GetEndPoint(0)), p => p.Value);
            var sumStrLength = dicDist.Keys.Max(o => o);
            // When some length text holds '@', the entry farthest from the range start is parsed
            // as a JSON array; its last element is evaluated by XcCalcUtil.Calculate and added,
            // scaled by 304.8/1000, to the total.
            if (dicDist.FirstOrDefault(o => o.Value.Contains("@")).Value != null)
            {
                JArray jArray = JArray.Parse(dicDist[sumStrLength]);
                var hangLength = XcCalcUtil.Calculate(jArray[jArray.Count - 1].ToString());
                sumStrLength += hangLength * 304.8 / 1000;
            }

            // A 40 mm step expressed in feet, about 0.1312 ft.
            var dis = 40 / 304.8;

            // The added length is v = sumStrLength*304.8/1000 snapped down to a multiple of dis,
            // plus one more dis when sumStrLength*304.8 leaves a remainder; sumStrLength 1 gives v
            // 0.3048, snapped to 0.2625, plus dis ≈ 0.3937 ft.
            newRebarMainLine = rebarMainLine.PlusLength(sumStrLength * 304.8 / 1000 - sumStrLength * 304.8 / 1000 % dis + (sumStrLength * 304.8 % dis > 0 ? dis : 0));

            // A line pointing against the range line is rebuilt from its former end point with
            // reversed direction and the same length, so the output runs the same way as
            // rangeLine.
            if (newRebarMainLine.Direction.IsOpposite(rangeLine.Direction))
            {
                var tempPt = newRebarMainLine.GetEndPoint(1);
                //按Y坐标递增设置MainLine方向 ，上部钢筋从左往右递增 
                newRebarMainLine = XcLineEx.Create(-newRebarMainLine.Direction, newRebarMainLine.Length, tempPt);
            }


            #region 获取结构钢筋起始位置为已定位图元结构最小（大）值位置，当前只考虑一端为基础，另一端为梁和墙的情况


            // Each end point becomes a lookup text by replacing commas with underscores and
            // dropping dots in XYZ.ToString(); NumberHasSame is asked with it and the fixed
            // arguments whether that end already has a matching element.
            var structureRebarList =
                doc.NumberHasSame(rebarMainLine.GetEndPoint(0).ToString().Replace(",", "_").Replace(".", ""), -1001301, 1);
            var structureRebarList2 =
                doc.NumberHasSame(rebarMainLine.GetEndPoint(1).ToString().Replace(",", "_").Replace(".", ""), -1001301, 1);

            // Case: a match at the end but not the start. A wall support just adds 50 mm; other
            // supports rebuild the line from the copy's end point with the copy's length, the
            // direction chosen by category and by whether the 形状编辑颜色 red, green and blue
            // parameters read 64, 128 and 128.
            if (structureRebarList.FirstOrDefault() == null && structureRebarList2.FirstOrDefault() != null)
            {
                var newRebarMainLine2 = newRebarMainLine.Clone() as Line;

                if (supportElement != null && supportElement.Category.Name == "墙")
                {
                    newRebarMainLine = newRebarMainLine2.PlusLength(50 / 304.8);
                }
                else
                {
                    // Supports are narrowed to FamilyInstance elements, a null list counting as
                    // empty; this replaces the parameter's value for the rest of the method.
                    supportElements = (supportElements ?? new List<Element>()).Where(elem => elem is FamilyInstance).ToList();

                    if (supportElements.Count > 0)
                    {
                        Element basisElem;
                        // With two or more supports the first one is used, otherwise the single
                        // remaining one.
                        basisElem = supportElements.Count >= 2 ? supportElements[0] : supportElements.FirstOrDefault(o => o is FamilyInstance);
                        if (basisElem == null)
                            return false;
                        // A missing colour parameter reads as 0, so an element without these
                        // parameters never matches 64/128/128.
                        var color = new Color((byte)(basisElem.LookupParameter("形状编辑颜色_红")?.AsInteger() ?? 0),
                            (byte)(basisElem.LookupParameter("形状编辑颜色_绿")?.AsInteger() ?? 0),
                            (byte)(basisElem.LookupParameter("形状编辑颜色_蓝")?.AsInteger() ?? 0));
                        if (color.Red == 64 && color.Green == 128 && color.Blue == 128)
                            newRebarMainLine = XcLineEx.Create(newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                        else
                            newRebarMainLine = XcLineEx.Create(newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                    }
                    else if (supportElement != null && supportElement.Category.Name == "结构支座")
                    {
                        // The three parameters are null-checked before AsInteger; if any is
                        // missing the else branch is taken.
                        if (supportElement.LookupParameter("形状编辑颜色_红") != null && supportElement.LookupParameter("形状编辑颜色_绿") != null && supportElement.LookupParameter("形状编辑颜色_蓝") != null
                            && supportElement.LookupParameter("形状编辑颜色_红").AsInteger() == 64 && supportElement.LookupParameter("形状编辑颜色_绿").AsInteger() == 128 && supportElement.LookupParameter("形状编辑颜色_蓝").AsInteger() == 128)  //结构支座铺设钢筋
                            newRebarMainLine = XcLineEx.Create(-newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                        else //墙铺设钢筋
                            newRebarMainLine = XcLineEx.Create(newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                    }
                    else if (supportElement != null && supportElement.Category.Name == "结构柱")
                    {
                        if (supportElement.LookupParameter("形状编辑颜色_红") != null && supportElement.LookupParameter("形状编辑颜色_绿") != null && supportElement.LookupParameter("形状编辑颜色_蓝") != null
                            && supportElement.LookupParameter("形状编辑颜色_红").AsInteger() == 64 && supportElement.LookupParameter("形状编辑颜色_绿").AsInteger() == 128 && supportElement.LookupParameter("形状编辑颜色_蓝").AsInteger() == 128)  //结构支座铺设钢筋
                            newRebarMainLine = XcLineEx.Create(newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                        else //结构柱铺设钢筋
                            newRebarMainLine = XcLineEx.Create(-newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                    }
                    else if (supportElement != null && supportElement.Category.Name == "梁")
                    {
                        if (supportElement.LookupParameter("形状编辑颜色_红") != null && supportElement.LookupParameter("形状编辑颜色_绿") != null && supportElement.LookupParameter("形状编辑颜色_蓝") != null
                            && supportElement.LookupParameter("形状编辑颜色_红").AsInteger() == 64 && supportElement.LookupParameter("形状编辑颜色_绿").AsInteger() == 128 && supportElement.LookupParameter("形状编辑颜色_蓝").AsInteger() == 128)  //梁铺设钢筋
                            newRebarMainLine = XcLineEx.Create(newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                        else //结构梁铺设钢筋
                            newRebarMainLine = XcLineEx.Create(-newRebarMainLine.Direction, newRebarMainLine2.Length, newRebarMainLine2.GetEndPoint(1));
                    }
                }
            }
            else if (structureRebarList.FirstOrDefault() != null && structureRebarList2.FirstOrDefault() == null)
            {
                // Case: a match at the start only; a beam support extends the line by 50 mm, any
                // other support leaves it as computed.
                if (supportElement != null && supportElement.Category.Name == "梁")
                    newRebarMainLine = newRebarMainLine.PlusLength(50 / 304.8);
            }

            #endregion

            return true;
        }

        #endregion

        #region GetDetailGroupProfile


        #region 验证

        /// <summary>
        /// 是否一端支座一端没有支座
        /// </summary>
        /// <param name="dics"></param>
        /// <returns></returns>
        private bool IsSingleSide(Dictionary<XYZ, string> dics)
        {
            // The box comes from the support when there is one, else from the slab; the null view
            // argument asks for the model bounding box.
            var bbox = SupportElement != null ? SupportElement.get_BoundingBox(null) : Slab.get_BoundingBox(null);
            foreach (var p in dics)
            {
                // One point outside the box, allowing 20 mm tolerance, makes the result false; an
                // empty map yields true.
                if (!XcBoundingBoxXYZEx.Include(bbox, p.Key, 20 / 304.8))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 是否两端都有支座
        /// </summary>
        /// <param name="dics"></param>
        /// <returns></returns>
        private bool IsTwoSide(Dictionary<XYZ, string> dics)
        {
            return true;
        }

        #endregion
        /// <summary>
        /// 根据方向排序支座集合
        /// </summary>
        /// <param name="elems"></param>
        /// <returns></returns>
        private List<Element> OrderSuportElementList(List<Element> elems)
        {
            return elems;
        }

        #region 普通方法

        /// <summary>
        /// 获取支座线
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        public static Line GetSupportLine(Element elem)
        {
            // The support line is exactly what XcElementEx.GetMainLine returns for the element,
            // with no further adjustment.
            Line originalLine = XcElementEx.GetMainLine(elem);
            return originalLine;
        }

        #endregion

        /// <summary>
        /// 处理支座构件
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="supportEle"></param>
        /// <param name="beamWidth"></param>
        /// <param name="xcUiBaseElem"></param>
        /// <param name="directionLine"></param>
        /// <returns></returns>
        public static bool ProcessSupportElement(Document doc, Element supportEle, ref double beamWidth, ref XcUIBaseElem xcUiBaseElem, Line directionLine = null)
        {
            return true;
        }
        #endregion
        #endregion
    }
}
