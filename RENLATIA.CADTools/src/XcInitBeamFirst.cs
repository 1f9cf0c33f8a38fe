/*
 * Reads beam annotations from a CAD import, matches each one to a Revit beam and turns it into an
 * XcclsCADBeamRebarInfo. The import overload of ReadBeamMarks pulls texts and lines from the
 * chosen layers and passes them to the list overload. The list overload groups the
 * concentrated-mark texts under a beam name and finds each group's beam through a nearby leader or
 * the name's position, using NearestBeam. ReadMark then parses each group, and the in-situ texts
 * are added as support bars. Text is classified with the regex fields built in the constructor,
 * and BeamsWithName is rebuilt on every call to the list overload.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Common.RevitEx;
using RENLATIA.CADTools;
using RENLATIA.CADTools.Utils;
using System.Linq;
using System.Text.RegularExpressions;
using RENLATIA.CADTools.Model;
using RENLATIA.Model;

#endregion

namespace RENLATIA.CADTools
{
    /// <summary>
    /// Holds one set of compiled patterns per instance, so a single instance can classify any
    /// number of texts. The document is needed only for reading an import and for ShowLayer.
    /// </summary>
    public class XcInitBeamFirst
    {
        /// <summary>
        /// Used by the import overload of ReadBeamMarks to locate the linked file, and by
        /// ShowLayer.
        /// </summary>
        private readonly Document _doc;
        /// <summary>
        /// Tested against the trimmed, upper-cased text by the IsBeamNameText helpers. Because of
        /// the trailing (.*), any text that starts with one of the listed prefixes counts, for
        /// example "L1" or "KL3(2)".
        /// </summary>
        private readonly Regex _matchName;
        /// <summary>
        /// Needs one listed letter followed by digits and a lowercase x, as in "B300x". The text is
        /// not upper-cased first, so "B300X600" does not match.
        /// </summary>
        private readonly Regex _matchType;
        /// <summary>
        /// Unanchored, so it also finds a count-symbol-diameter run inside stirrup or side-bar
        /// text. ReadMark therefore tries it last.
        /// </summary>
        private readonly Regex _matchMainBar;
        /// <summary>
        /// Needs a "+" directly before the count, as in "4C25+2C22".
        /// </summary>
        private readonly Regex _matchMainBar1;
        /// <summary>
        /// Anchored at the start and needs N, a count, then a bar symbol.
        /// </summary>
        private readonly Regex _matchMidBar;
        /// <summary>
        /// Finds G or N with a count, a symbol and a diameter anywhere in the text, as in "G4C12"
        /// or "N4C12".
        /// </summary>
        private readonly Regex _matchMidBar1;
        /// <summary>
        /// Tested by ReadMark on the raw text. It accepts any bar symbol, C included, and then "@"
        /// with a spacing, as in "C8@100/200(2)".
        /// </summary>
        private readonly Regex _matchStirrups;
        /// <summary>
        /// Here B, not C, stands among the symbols. A count of one or two digits must come before
        /// it, with one optional character in between.
        /// </summary>
        private readonly Regex _matchStirrups1;
        /// <summary>
        /// Matches texts that contain 基础梁, then optional spaces, then 顶面标高.
        /// </summary>
        private readonly Regex _matchH;
        /// <summary>
        /// Matches any text holding the character U+3001.
        /// </summary>
        private readonly Regex _matchChinese;
        /// <summary>
        /// A pattern string, not a Regex. It covers every character above U+00FF, and the stirrup
        /// tests remove all of these before matching.
        /// </summary>
        private readonly string _matchChinese1;
        /// <summary>
        /// A pattern string covering the CJK range U+4E00 to U+9FA5. The bar tests remove these
        /// characters before matching.
        /// </summary>
        private readonly string _chinamatch;

        /// <summary>
        /// 保存梁编号
        /// </summary>
        public Dictionary<Element, string> BeamsWithName { get; private set; }

        /// <summary>
        /// Builds every pattern once, so the helper methods only run matches.
        /// </summary>
        public XcInitBeamFirst(Document doc)
        {
            this._doc = doc;
            this._matchName =
                new Regex(@"^(L|EG|IL|KL|KZL|LZL|JZL|AL|CL|GL|BL|TL|KJZ|XL|DL|KTL|QL|LL|WL|JBL|JL|KCL)(.*)");
            this._matchType = new Regex(@"\s*(B{1}|N{1}|J{1}|T{1}|F{1}|A{1}|I{1}|C{1}|G{1}|W{1}|Z{1})\s*\d+\s*x");
            this._matchMainBar = new Regex(@"B?(\d{1,2})(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅)(\d{1,2})");
            this._matchMainBar1 = new Regex(@".*(\+)(\d{1,2})(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅)(\d{1,2}).*");
            this._matchMidBar = new Regex(@"^N\d{1,2}(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅).*");
            this._matchMidBar1 = new Regex(@".*(G|N)(\d{1,2})(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅)(\d{1,2}).*");
            this._matchStirrups = new Regex(@"(.*(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅).*)@\d+");
            this._matchStirrups1 = new Regex(@"(\+?[\d]{1,2}.?(B|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅).*)@\d+");
            this._matchH = new Regex(@".*基础梁\s*顶面标高.*");
            this._matchChinese = new Regex("[\u3001]");
            this._matchChinese1 = @"[^\x00-\xff]";
            this._chinamatch = "[\u4e00-\u9fa5]";
        }

        /// <summary>
        /// Farthest a text of an annotation lies from its beam name, a leader's end from the
        /// annotation, and a beam from the point the annotation marks: 2000 mm.
        /// </summary>
        public const double MaxMarkDistance = 2000 / SysConfigModel.NUMBER_FOOT;

        /// <summary>
        /// 读取CAD导入实例的文件中集中标注与原位标注图层的文字和线（按导入的变换放到模型中），再按上面的规则识别
        /// </summary>
        public Dictionary<Element, XcclsCADBeamRebarInfo> ReadBeamMarks(ImportInstance import, List<string> centerLayers, List<string> specialLayers, List<FamilyInstance> beams)
        {
            // The same center layers supply both the texts and the leader lines. The special
            // layers supply texts only.
            var path = XcCadUtils.GetLinkCadFilePath(_doc, import.Id);
            var trf = XcRevitApiUtil.GetInstanceTrf(import, true);
            return ReadBeamMarks(XcCadUtils.GetDwgdbTextLayerInfo(path, centerLayers, trf),
                XcCadUtils.GetDwgLineLayerInfo(path, centerLayers, trf),
                XcCadUtils.GetDwgdbTextLayerInfo(path, specialLayers, trf), beams);
        }

        /// <summary>
        /// 读取梁的集中标注与原位标注：集中标注的文字按位置归入其上方最近的梁名称，每组文字按上面的规则读出各项；
        /// 引线一端靠近该组文字时，其另一端所指的梁即为该组的梁，没有引线时取离梁名称最近的梁。原位标注的纵筋文字
        /// 归入最近的已识别梁，靠近梁起点为左支座筋，否则为右支座筋。同时填写 BeamsWithName。
        /// </summary>
        /// <param name="centerTexts">集中标注文字</param>
        /// <param name="leaders">标注图层上的线（引线）</param>
        /// <param name="specialTexts">原位标注文字</param>
        /// <param name="beams">可匹配的梁</param>
        public Dictionary<Element, XcclsCADBeamRebarInfo> ReadBeamMarks(List<XcText> centerTexts, List<Line> leaders, List<XcText> specialTexts, List<FamilyInstance> beams)
        {
            var result = new Dictionary<Element, XcclsCADBeamRebarInfo>();
            // Reset on each call, so it describes only the latest read and holds exactly the beams
            // in the returned dictionary.
            BeamsWithName = new Dictionary<Element, string>();
            // Every beam name starts its own group as the first entry, so each group's key is its
            // name text.
            var names = centerTexts.Where(IsBeamNameText1).ToList();
            var groups = names.ToDictionary(o => o, o => new List<XcText> { o });
            foreach (var text in centerTexts.Except(names))
            {
                // A text joins the closest name that lies no lower than 1 mm below it and within
                // 2000 mm. For example, with a name at Y = 0, a text at Y = -600 mm and 800 mm
                // away joins it, but a text 5 mm above the name does not. Texts that qualify for
                // no name are dropped.
                var name = names.Where(o => o.Position.Y >= text.Position.Y - 1 / SysConfigModel.NUMBER_FOOT && o.Position.DistanceTo(text.Position) <= MaxMarkDistance)
                    .OrderBy(o => o.Position.DistanceTo(text.Position)).FirstOrDefault();
                if (name != null) groups[name].Add(text);
            }
            foreach (var group in groups)
            {
                // A leader as [its end at the beam, its end at the texts]; its end 1 is tried at the texts first.
                XYZ[] Leader(int atBeam, int atTexts) => leaders.Select(o => new[] { o.GetEndPoint(atBeam), o.GetEndPoint(atTexts) })
                    .Where(o => group.Value.Any(t => t.Position.DistanceTo(o[1]) <= MaxMarkDistance / 4))
                    .OrderBy(o => group.Value.Min(t => t.Position.DistanceTo(o[1]))).FirstOrDefault();
                // Leaders with their end 1 near the texts are tried first. Only if none is found
                // are the ends swapped. For example, a leader whose end 0 lies 300 mm from a group
                // text is found by the second call, and its end 1 then marks the beam.
                var leader = Leader(0, 1) ?? Leader(1, 0);
                // With no leader, the name's own position is used. In both cases the point must
                // lie within 2000 mm of a beam in plan.
                var beam = NearestBeam(beams, leader?[0] ?? group.Key.Position);
                // The first group to reach a beam keeps it. Later groups that resolve to the same
                // beam are discarded.
                if (beam == null || result.ContainsKey(beam)) continue;
                // Code is never null here, because the group's key is a name text and ReadMark
                // takes its first word.
                var info = ReadMark(group.Value);
                // The beam's line is stored so the in-situ pass can compare a text with the beam's
                // start and end.
                info.m_line = (Line)((LocationCurve)beam.Location).Curve;
                info.ElementId = beam.Id.IntegerValue;
                result.Add(beam, info);
                BeamsWithName.Add(beam, info.Code);
            }
            // Only the main-bar pattern is applied here, so any text containing a run such as 4C12
            // counts, including side-bar style text.
            foreach (var text in specialTexts.Where(IsPlainMainBarText))
            {
                // Only beams that already got a concentrated mark can take support bars. The cast
                // holds because those keys came from the beams list.
                var beam = NearestBeam(result.Keys.Cast<FamilyInstance>().ToList(), text.Position);
                if (beam == null) continue;
                var line = result[beam].m_line;
                // Both ends are flattened to Z = 0. A text that is no farther from the start than
                // from the end is the left support bar, so a tie goes left; a later text for the
                // same side overwrites an earlier one.
                if (line.GetEndPoint(0).SetValueOfZ(0).DistanceTo(text.Position) <= line.GetEndPoint(1).SetValueOfZ(0).DistanceTo(text.Position))
                    result[beam].LeftSupportRebar = text.Text.Trim();
                else
                    result[beam].RightSupportRebar = text.Text.Trim();
            }
            return result;
        }

        /// <summary>
        /// 一组集中标注读出的各项：名称为名称文字的第一段，截面如 B300x600 得 300x600 与宽、高，纵筋按“;”分上部、下部
        /// </summary>
        public XcclsCADBeamRebarInfo ReadMark(List<XcText> group)
        {
            // Fields with no matching text stay at their defaults. A later text of the same kind
            // overwrites an earlier one.
            var info = new XcclsCADBeamRebarInfo();
            foreach (var text in group)
            {
                var value = text.Text.Trim();
                // Only the first name text sets Code, as its first space-separated word in the
                // original case, so "KL1(2) 300x600" gives "KL1(2)".
                if (IsBeamNameText1(text) && info.Code == null)
                    info.Code = value.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)[0];
                // Not chained to the name test, so a name text can also fill the section size.
                if (IsTypeText1(text))
                {
                    // For "B300x600" this gives SectionSize "300x600", b = 300 and h = 600. A type
                    // text with no number after the x leaves the groups empty, and int.Parse
                    // throws a FormatException.
                    var size = Regex.Match(value, @"(\d+)\s*x\s*(\d+)");
                    info.SectionSize = size.Value.Replace(" ", "");
                    info.b = int.Parse(size.Groups[1].Value);
                    info.h = int.Parse(size.Groups[2].Value);
                }
                else if (IsStirrupsText1(text) || _matchStirrups.IsMatch(value))
                    info.StirrupRebar = value;
                else if (IsMidBarText1(text))
                    info.SideRebar = value;
                else if (IsPlainMainBarText(text))
                {
                    // Both an ASCII and a full-width semicolon split the text, so "2C22;4C25"
                    // gives up "2C22" and down "4C25". Without a semicolon, DownLongRebar is null.
                    var bars = value.Split(';', '；');
                    info.UpLongRebar = bars[0].Trim();
                    info.DownLongRebar = bars.Length > 1 ? bars[1].Trim() : null;
                }
            }
            return info;
        }

        /// <summary>
        /// 纵筋文字，带不带“+”都算，如 2C22;4C25（先排除箍筋、腰筋后使用）
        /// </summary>
        private bool IsPlainMainBarText(XcText o)
        {
            // CJK characters are removed first, so labels mixed into the text do not block the
            // match.
            return this._matchMainBar.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// 平面上离点最近的梁（梁线与点的水平距离不超过 MaxMarkDistance），没有时为 null
        /// </summary>
        private static FamilyInstance NearestBeam(List<FamilyInstance> beams, XYZ point)
        {
            // Only plan distance counts. The point and each beam's ends are flattened before the
            // distance to the bound segment is measured.
            var p = point.SetValueOfZ(0);
            // Beams without a LocationCurve are skipped. An empty list, or no beam within 2000 mm,
            // returns null.
            return beams.Where(o => o.Location is LocationCurve)
                .Select(o => new { Beam = o, Line = (Line)((LocationCurve)o.Location).Curve })
                .Select(o => new { o.Beam, Distance = Line.CreateBound(o.Line.GetEndPoint(0).SetValueOfZ(0), o.Line.GetEndPoint(1).SetValueOfZ(0)).Distance(p) })
                .Where(o => o.Distance <= MaxMarkDistance).OrderBy(o => o.Distance).Select(o => o.Beam).FirstOrDefault();
        }

        /// <summary>
        /// Makes the single named layer visible in the document.
        /// </summary>
        internal void ShowLayer(string layerName)
        {
            XcRevitApiUtil.SetLayersVisibility(this._doc, new List<string>() { layerName }, true);
        }

        /// <summary>
        /// True when a "+" is followed by a count, a symbol and a diameter once CJK characters are
        /// removed and ReplaceBarText has run. The numbered IsMainBarText variants below run the
        /// same test.
        /// </summary>
        private bool IsMainBarText1(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Unlike the bar tests, this one first removes every character above U+00FF, not just the
        /// CJK range.
        /// </summary>
        private bool IsStirrupsText1(XcText o)
        {
            return this._matchStirrups1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._matchChinese1, "")));
        }

        /// <summary>
        /// True for G- or N-prefixed bar text such as "G4C12" once CJK characters are removed.
        /// </summary>
        private bool IsMidBarText1(XcText o)
        {
            return this._matchMidBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText2(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Tests the raw text, with no character removal, against the section pattern.
        /// </summary>
        private bool IsTypeText1(XcText o)
        {
            return this._matchType.IsMatch(o.Text);
        }

        private bool IsMainBarText3(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText4(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText5(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText6(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText7(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText8(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText9(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText10(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText11(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText12(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText13(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText14(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText15(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText16(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText17(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText18(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText19(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText20(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText21(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText22(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMainBarText23(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Trims and upper-cases the text, so "kl1" is taken as a beam name.
        /// </summary>
        private bool IsBeamNameText1(XcText o)
        {
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }

        /// <summary>
        /// True when the text holds the U+3001 character anywhere.
        /// </summary>
        private bool HasChineseSeparator1(XcText o)
        {
            return this._matchChinese.IsMatch(o.Text);
        }

        /// <summary>
        /// Tests the raw text for the foundation-beam top-elevation wording.
        /// </summary>
        private bool IsFoundationElevationText1(XcText o)
        {
            return this._matchH.IsMatch(o.Text);
        }

        private bool IsBeamNameText2(XcText o)
        {
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }

        private bool IsTypeText2(XcText o)
        {
            return this._matchType.IsMatch(o.Text);
        }

        /// <summary>
        /// Applies the same stripping and pattern as IsStirrupsText1.
        /// </summary>
        private bool IsStirrupsText2(XcText o)
        {
            return this._matchStirrups1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._matchChinese1, "")));
        }

        private bool IsMainBarText24(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Applies the same test as IsMidBarText1.
        /// </summary>
        private bool IsMidBarText2(XcText o)
        {
            return this._matchMidBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsBeamNameText3(XcText o)
        {
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }

        private bool HasChineseSeparator2(XcText o)
        {
            return this._matchChinese.IsMatch(o.Text);
        }

        /// <summary>
        /// Applies the same test as IsFoundationElevationText1.
        /// </summary>
        private bool IsFoundationElevationText2(XcText o)
        {
            return this._matchH.IsMatch(o.Text);
        }

        private bool IsBeamNameText4(XcText o)
        {
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }

        private bool IsTypeText3(XcText o)
        {
            return this._matchType.IsMatch(o.Text);
        }

        private bool IsStirrupsText3(XcText o)
        {
            return this._matchStirrups1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._matchChinese1, "")));
        }

        private bool IsMainBarText25(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        private bool IsMidBarText3(XcText o)
        {
            return this._matchMidBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Applies the same trimmed, upper-cased name test as IsBeamNameText1.
        /// </summary>
        private bool IsBeamNameText5(XcText o)
        {
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }
    }
}
