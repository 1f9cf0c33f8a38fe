/*
 * Turns a member's bar text into bar data: parsing helpers, two ways of counting bars along a
 * length, and builders for a set of straight bars or of rectangular stirrups. Every builder ends
 * in CreateRebarData, which sets the layout flags that all sets share.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Utils;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// 由构件的钢筋文字得到钢筋数据：读文字、按间距算根数、一组直筋或一组箍筋的图形数据。
    /// 点与长度为内部单位（英尺），文字中的直径、间距与保护层为毫米。
    /// </summary>
    public static class XcRebarDataUtilitys
    {
        /// <summary>
        /// 钢筋文字的第一种钢筋（"4C20"、"C10@200"、"A8@100/200(2)"，腰筋 "G4C12"、"N4C12" 的 G、N 不计）；
        /// 不是钢筋文字时为 null
        /// </summary>
        public static RalvoZaGeo GetRebarGeo(string text)
        {
            // A leading G or N after any spaces is dropped, so "G4C12" is read as "4C12"; null
            // text is read as an empty string.
            return RebarBaseUtil.RevitBarInfo(Regex.Replace(text ?? string.Empty, @"^\s*[GN]", string.Empty));
        }

        /// <summary>
        /// 按间距布置的钢筋文字（"C10@200"）的钢筋；没有文字或没有间距时为 null
        /// </summary>
        public static RalvoZaGeo GetSpacedRebarGeo(string text)
        {
            RalvoZaGeo barType = GetRebarGeo(text);
            // Only a positive spacing counts; a bar given by count alone returns null here.
            return barType != null && barType.Spacing > 0 ? barType : null;
        }

        /// <summary>
        /// 拉筋文字（"A6@450x600"）的行距：第二个间距（毫米）换为内部单位；只写一个间距时为 fallback
        /// </summary>
        public static double GetTieRowSpacing(string text, double fallback)
        {
            // Matches the second number after "@" and a separator of x, X, * or ×, so "A6@450x600"
            // yields 600 mm.
            Match second = Regex.Match(text, @"@\s*\d+\s*[xX*×]\s*(\d+)");
            return second.Success ? int.Parse(second.Groups[1].Value).MmToFeet() : fallback;
        }

        /// <summary>
        /// 长度内按间距布置的根数，两端各一根：长度 / 间距向上取整再加一（整除时不多一根）
        /// </summary>
        public static int GetCount(double length, double spacing)
        {
            // The 0.01 comes off the ratio, not the length, so it equals a hundredth of a spacing;
            // the added one is the bar at the start.
            return RalvoZaUtility.GetNum1(length / spacing - 0.01) + 1;
        }

        /// <summary>
        /// 长度内按间距布置、末根不超出长度的根数：长度 / 间距向下取整再加一
        /// </summary>
        public static int GetFitCount(double length, double spacing)
        {
            // The 0.01 lets a ratio a hair under a whole number from floating error count as that
            // number; length 1.0 over spacing 0.2 gives 6 bars, and 2.5 spacings give 3.
            return (int)System.Math.Floor(length / spacing + 0.01) + 1;
        }

        /// <summary>
        /// 一组直筋：每根从 start 到 end，count 根沿 normal 方向均布在 arrayLength 内
        /// </summary>
        public static RalvoZaDataForShape CreateBars(string name, RalvoZaGeo barType, ElementId hostId, XYZ start, XYZ end,
            XYZ normal, int count, double arrayLength)
        {
            return CreateRebarData(name, barType, hostId, new List<Curve> { Line.CreateBound(start, end) }, normal, count, arrayLength);
        }

        /// <summary>
        /// 一组按钢筋间距布置的直筋：根数由 arrayLength 与间距得出
        /// </summary>
        public static RalvoZaDataForShape CreateSpacedBars(string name, RalvoZaGeo barType, ElementId hostId, XYZ start, XYZ end,
            XYZ normal, double arrayLength)
        {
            return CreateBars(name, barType, hostId, start, end, normal, GetCount(arrayLength, barType.Spacing.MmToFeet()), arrayLength);
        }

        /// <summary>
        /// 一组矩形箍筋：每个箍筋是 corner、corner + xVec、corner + xVec + yVec、corner + yVec 围成的闭合框，
        /// 按钢筋间距沿 xVec × yVec 方向布置在 arrayLength 内
        /// </summary>
        public static RalvoZaDataForShape CreateStirrups(string name, RalvoZaGeo barType, ElementId hostId, XYZ corner, XYZ xVec, XYZ yVec,
            double arrayLength)
        {
            var points = new List<XYZ> { corner, corner + xVec, corner + xVec + yVec, corner + yVec };
            // The modulo joins the fourth corner back to the first, closing the loop.
            List<Curve> loop = points.Select((p, i) => (Curve)Line.CreateBound(p, points[(i + 1) % points.Count])).ToList();
            // With xVec along X and yVec along Y the normal is +Z, so the stirrups stack upward
            // from corner.
            return CreateRebarData(name, barType, hostId, loop, xVec.CrossProduct(yVec).Normalize(), GetCount(arrayLength, barType.Spacing.MmToFeet()), arrayLength);
        }

        /// <summary>
        /// 一组钢筋的图形数据：形状为 profile，count 根沿 normal 一侧均布（首末根都布置）
        /// </summary>
        private static RalvoZaDataForShape CreateRebarData(string name, RalvoZaGeo barType, ElementId hostId, List<Curve> profile,
            XYZ normal, int count, double arrayLength)
        {
            // Origin is the start of the first profile curve; a single bar gets array length 0,
            // and bars lie on the normal side with both end bars kept.
            return new RalvoZaDataForShape(name)
            {
                BarType = barType,
                HostId = hostId,
                RebarProfile = profile,
                Normal = normal,
                Origin = profile[0].GetEndPoint(0),
                Count = count,
                ArrayLength = count > 1 ? arrayLength : 0,
                IsBarsOnNormalSide = true,
                IsIncludeFirstBar = true,
                IsIncludeLastBar = true
            };
        }
    }
}
