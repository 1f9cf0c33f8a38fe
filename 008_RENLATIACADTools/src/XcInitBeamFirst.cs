#region Namespaces

using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Newtonsoft.Json;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.CADTools;
using RENLATIA.CADTools.Utils;
using System.Text.RegularExpressions;
using RENLATIA.CADTools.Model;

#endregion

namespace RENLATIA.CADTools
{
    /// <summary>
    /// Holds the label patterns, each built once per instance, and tests single CAD text items
    /// against them. Each test gives only a yes or no and captures nothing.
    /// </summary>
    public class XcInitBeamFirst
    {
        private readonly Document _doc;
        private readonly Regex _matchName;
        private readonly Regex _matchType;
        private readonly Regex _matchMainBar;
        private readonly Regex _matchMainBar1;
        private readonly Regex _matchMidBar;
        private readonly Regex _matchMidBar1;
        private readonly Regex _matchStirrups;
        private readonly Regex _matchStirrups1;
        private readonly Regex _matchH;
        private readonly Regex _matchChinese;
        private readonly string _matchChinese1;
        private readonly string _chinamatch;

        /// <summary>
        /// 保存梁编号
        /// </summary>
        public Dictionary<Element, string> BeamsWithName { get; private set; }

        public XcInitBeamFirst(Document doc)
        {
            this._doc = doc;
            // The second group is (.*), so any text starting with one of these prefixes matches,
            // even a bare "L". The callers trim and upper-case the text first, so "kl1" matches
            // too.
            this._matchName =
                new Regex(@"^(L|EG|IL|KL|KZL|LZL|JZL|AL|CL|GL|BL|TL|KJZ|XL|DL|KTL|QL|LL|WL|JBL|JL|KCL)(.*)");
            // Unanchored and case-sensitive: one letter, optional spaces, digits, then a
            // lower-case "x". For example "B300x600" matches. "B300X600" does not, because the
            // type tests pass the raw text without upper-casing it.
            this._matchType = new Regex(@"\s*(B{1}|N{1}|J{1}|T{1}|F{1}|A{1}|I{1}|C{1}|G{1}|W{1}|Z{1})\s*\d+\s*x");
            this._matchMainBar = new Regex(@"B?(\d{1,2})(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅)(\d{1,2})");
            // A "+" must come right before the count, so "2C20+2C22" matches through "+2C22",
            // while a plain "4C25" does not.
            this._matchMainBar1 = new Regex(@".*(\+)(\d{1,2})(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅)(\d{1,2}).*");
            this._matchMidBar = new Regex(@"^N\d{1,2}(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅).*");
            // "G" or "N" followed by a count, a sign and a diameter, for example "N4C12" or
            // "G2Φ14".
            this._matchMidBar1 = new Regex(@".*(G|N)(\d{1,2})(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅)(\d{1,2}).*");
            this._matchStirrups = new Regex(@"(.*(C|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅).*)@\d+");
            // Optional "+", one or two digits, at most one other character, then "B" or a sign,
            // then anything, then "@" and a spacing. For example "2Φ8@100" matches.
            this._matchStirrups1 = new Regex(@"(\+?[\d]{1,2}.?(B|Φ|Ф|Ф|φ|ф|φ|Ф|Φ|ɸ|∅).*)@\d+");
            // Allows spaces between the two Chinese terms but needs both, in this order.
            this._matchH = new Regex(@".*基础梁\s*顶面标高.*");
            // Matches only the ideographic comma U+3001.
            this._matchChinese = new Regex("[\u3001]");
            // Wider than _chinamatch. It removes every character above U+00FF, which includes the
            // Φ, Ф, ɸ and ∅ diameter signs, and not just CJK ideographs.
            this._matchChinese1 = @"[^\x00-\xff]";
            // Covers only CJK ideographs U+4E00 to U+9FA5. The diameter signs survive this removal
            // and can still match the bar patterns.
            this._chinamatch = "[\u4e00-\u9fa5]";
        }

        /// <summary>
        /// Makes only the named layer visible in this document.
        /// </summary>
        private void ShowLayer(string layerName)
        {
            XcRevitApiUtil.SetLayersVisibility(this._doc, new List<string>() { layerName }, true);
        }

        /// <summary>
        /// Order matters: Chinese characters are removed first so that words between the bar parts
        /// do not split the pattern. ReplaceBarText then normalises the rest before matching.
        /// </summary>
        private bool IsMainBarText1(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Stirrup tests strip with _matchChinese1, not _chinamatch. By the time ReplaceBarText
        /// runs, no character above U+00FF is left, so its output alone decides which signs the
        /// pattern can see.
        /// </summary>
        private bool IsStirrupsText1(XcText o)
        {
            return this._matchStirrups1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._matchChinese1, "")));
        }

        private bool IsMidBarText1(XcText o)
        {
            return this._matchMidBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

        /// <summary>
        /// Same test as IsMainBarText1, and so are IsMainBarText3 to IsMainBarText25. Changing one
        /// of them leaves the others unchanged.
        /// </summary>
        private bool IsMainBarText2(XcText o)
        {
            return this._matchMainBar1.IsMatch(
                RENLATIA.Common.Revit.RalvoZaStrUtilitys.ReplaceBarText(Regex.Replace(o.Text, this._chinamatch, "")));
        }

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

        private bool IsBeamNameText1(XcText o)
        {
            // ToUpper uses the current culture. Trimming first lets padded labels still satisfy
            // the "^" anchor.
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }

        private bool HasChineseSeparator1(XcText o)
        {
            // True if the ideographic comma appears anywhere in the text.
            return this._matchChinese.IsMatch(o.Text);
        }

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

        private bool IsBeamNameText5(XcText o)
        {
            return this._matchName.IsMatch(o.Text.Trim().ToUpper());
        }
    }
}
