/*
 * Parses rebar annotation text into diameters, counts, spacings, grade names and RalvoZaGeo
 * objects through static string helpers. Small helpers clean the text, map grade letters or Roman
 * numerals to grade names, and read single numbers by splitting on marker characters and passing
 * pieces through GetN and RalvoZaUtility.GetNum1. GetRebarGeo is the main path: ProcessSpecialStr
 * first reshapes the text around "@" and "(/)", then markers such as "(弧)", "FD" and "(Z)" decide
 * which RalvoZaGeo is built. Analysis takes a different route, through GetRalvoZaGeos and
 * ProcessSpecilWorlds, and copies the first result into a RalvoZaInfo. No state is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Utilitys;
using Curve = Autodesk.Revit.DB.Curve;

namespace RENLATIA.Common.Revit
{
    public class RalvoZaStrUtilitys
    {
        /// <summary>
        /// Letter codes A to D and the four grade names map to a grade name. Any other value, null
        /// included, falls to the default HPB300, so an unknown grade cannot be told apart from A.
        /// </summary>
        public static string GetRebarGrade(string grade)
        {
            switch (grade)
            {
                case "A":
                case "HPB300":
                    return "HPB300";
                case "B":
                case "HRB335":
                    return "HRB335";
                case "C":
                case "HRB400":
                    return "HRB400";
                case "D":
                case "HRB500":
                    return "HRB500";
                default:
                    return "HPB300";
            }
        }
        /// <summary>
        /// Maps a grade name to a small integer: HPB300 gives 1, HRB335 3, HRB400 4 and HRB500 5.
        /// No grade gives 2, and unknown text or null gives 1, the same as HPB300. A letter such as
        /// "C" gives 1 here, while GetRebarGrade turns it into "HRB400", which gives 4.
        /// </summary>
        public static int GetRebarGradeTranslateIntValue(string grade)
        {
            switch (grade)
            {
                case "HPB300":
                    return 1;
                case "HRB335":
                    return 3;
                case "HRB400":
                    return 4;
                case "HRB500":
                    return 5;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Reads up to four numbers from the text and returns the sum of the first three, with
        /// absent ones counted as 0. Null throws on Length, and empty text returns 0.
        /// </summary>
        public static int GetClassIndex(string tempString)
        {

            var s = "";
            if (tempString.Length < 1)
            {
                return 0;
            }

            var slots = new int?[4];
            int slotCount = 0;
            // Each match is a run of digits plus at most one non-digit, so numbers are taken in
            // order and separators are skipped. For "3C12@200" the matches are "3C", "12@" and
            // "200", giving 3 + 12 + 200 = 215.
            var matchCollection = Regex.Matches(tempString, @"(\d*)\D?");
            foreach (var mx in matchCollection)
            {
                var m = (Match)mx;

                s = m.Groups[1].Value;
                // A match with no digits counts only when it is an "@", which fills a slot with 0.
                // For "C@200" the slots become 0 and 200, so the sum is 200.
                if ("" != s)
                {
                    slots[slotCount] = Convert.ToInt32(s);
                    slotCount++;
                } else if (m.Value.Contains("@"))
                {
                    slots[slotCount] = 0;
                    slotCount++;
                }
                // Stops once all four slots are filled so the next write does not run past the
                // array. The fourth value only ends the scan and is not added.
                if (slotCount == slots.Length)
                {
                    break;
                }
            }
            var n1 = slots[0] == null ? 0 : slots[0].Value;
            var n2 = slots[1] == null ? 0 : slots[1].Value;
            var n3 = slots[2] == null ? 0 : slots[2].Value;

            return n1 + n2 + n3;
        }
        /// <summary>
        /// "钢筋" is listed before "筋" so that it is removed as a whole. If "筋" were removed first,
        /// "钢" would be left behind.
        /// </summary>
        public static string ReplaceBarText(string s)
        {
            var barWords = new List<string>
            {
                "钢筋",
                "筋"
            };
            var foundWords =
                (from x in barWords
                 where s.Contains(x)
                 select x).ToList<string>();
            foreach (var current in foundWords)
            {
                s = s.Replace(current, "");
            }
            return s;
        }
        /// <summary>
        /// Applies fixed replacements in order. Two character sequences become "C" and "φ", doubled
        /// "@" collapses, every backslash and forward slash is dropped, and "≥代" becomes "@".
        /// </summary>
        public static string ReplaceUnicodeText(string s)
        {
            s = s.Replace("одў", "C");
            s = s.Replace("Рё", "φ");
            s = s.Replace("@@", "@");
            s = s.Replace("@@@", "@");

            s = s.Replace("@\\", "@");


            s = s.Replace("\\", "");
            s = s.Replace("/", "");
            // This runs after the "@@" collapse, so an "@" it yields next to another "@" stays
            // doubled: "@≥代" ends as "@@".
            s = s.Replace("≥代", "@");

            return s;
        }
        /// <summary>
        /// Cuts the text just before each C, Ⅰ, Ⅱ, φ, x or H, so each marker stays at the start of
        /// the next piece, then looks for the first piece that starts with "@". Its number is read
        /// only when that piece is at index 1. At any other index, with no such piece, or with
        /// empty text, the result is 0.
        /// </summary>
        public static int LongitudinalDiameter(string rebarInfo)
        {
            string text = rebarInfo;
            if (!string.IsNullOrEmpty(text))
            {
                string[] parts = Regex.Split(text, @"(?=C|Ⅰ|Ⅱ|φ|x|H)");
                int i = 0;
                while (i < parts.Length)
                {
                    string part = parts[i];
                    if (part.StartsWith("@"))
                    {
                        return i != 1 ? 0 : RalvoZaUtility.GetNum1(part);
                    }
                    i++;
                }
            }
            return 0;
        }
        /// <summary>
        /// Uses the same letter and Roman numeral mapping as GetRebarGrade. Upper-casing lets
        /// lower-case letters match, and null or empty input gives null instead of a default grade.
        /// </summary>
        public static string ConvertLevel(string rebarLevel)
        {
            if (!string.IsNullOrEmpty(rebarLevel))
            {
                // Only the first character upper-cased is switched on. Unknown letters fall
                // through to null.
                switch (rebarLevel.ToUpper()[0].ToString())
                {
                    case "A":
                    case "Ⅰ":
                        return "HPB300";
                    case "B":
                    case "Ⅱ":
                        return "HRB335";
                    case "Ⅲ":
                    case "C":
                        return "HRB400";
                    case "Ⅳ":
                    case "D":
                        return "HRB500";
                }
            }
            return null;
        }
        /// <summary>
        /// Parses with double.TryParse in the current culture and subtracts 0.01, so "200" gives
        /// 199.99. Text that does not parse, such as "C12", leaves n at 0 and gives -0.01.
        /// </summary>
        public static double GetN(string p)
        {
            double n;
            double.TryParse(p, out n);
            return n - 0.01d;
        }

        /// <summary>
        /// Without ")," the whole text goes through GetN. Otherwise the text is cut at each "(),"
        /// and "@" and the second piece is read: "150(),200" gives pieces "150" and "200", and
        /// "200" is passed on as 199.99.
        /// </summary>
        public static int BarCount(string rebarInfo)
        {
            if (rebarInfo.IndexOf("),") < 0)
            {
                return RalvoZaUtility.GetNum1(GetN(rebarInfo));
            }
            var v = rebarInfo.Split(new[] { "(),", "@" }, StringSplitOptions.RemoveEmptyEntries);
            // With fewer than two pieces the first piece is read.
            return RalvoZaUtility.GetNum1(GetN(v.Length > 1 ? v[1] : v[0]));
        }
        /// <summary>
        /// Cuts the text at each C, Ⅰ, Ⅱ, φ or H and drops the markers, then reads the piece after
        /// the first marker. Fewer than two pieces give 0.
        /// </summary>
        public static int DistributionDiameter(string rebarInfo)
        {
            // With ")/" in the text the number after the second marker is used, or 0 when there
            // is no second marker.
            var v = Regex.Split(rebarInfo, @"C|Ⅰ|Ⅱ|φ|H");
            if (rebarInfo.IndexOf(")/") < 0)
            {

                return v.Length >= 2 ? RalvoZaUtility.GetNum1(GetN(v[1])) : 0;
            }

            return v.Length >= 3 ? RalvoZaUtility.GetNum1(GetN(v[2])) : 0;

        }
        public static int LongRebarNums(string rebarInfo)
        {
            if (!string.IsNullOrEmpty(rebarInfo))
            {
                int xPlaceIndex = rebarInfo.IndexOf("x");
                int atSymbolIndex = rebarInfo.IndexOf("@");

                // A missing "x" or "@", or an "@" before the "x", gives 0.
                if (xPlaceIndex == -1 || atSymbolIndex == -1 || atSymbolIndex < xPlaceIndex)
                {
                    return 0;
                }

                // The length atSymbolIndex - xPlaceIndex - 1 takes only the characters strictly
                // between the two markers. An "x" directly before "@" gives an empty string.
                string substring = rebarInfo.Substring(xPlaceIndex + 1, atSymbolIndex - xPlaceIndex - 1);

                if (!string.IsNullOrEmpty(substring))
                {
                    int bracketPosition = substring.IndexOf('(');

                    if (bracketPosition != -1)
                    {
                        substring = substring.Substring(0, bracketPosition);
                    }
                }

                return RalvoZaUtility.GetNum1(substring);
            }

            return 0;
        }
        /// <summary>
        /// Returns 20000 when there is no "(),". Otherwise the result is the number before it and
        /// space2 is the number after it.
        /// </summary>
        public static int StretchingSpace(string rebarInfo,out int space2)
        {
            space2 = 0;
            int result = 20000;
            if (rebarInfo.IndexOf("(),") >= 0)
            {
                // array[0] is the text before the first "(),", unless the text starts with that
                // marker. In that case empty entries are dropped and array[0] is the piece after
                // it. For "100(),200" the result comes from 99.99 and space2 from 199.99.
                string[] array = rebarInfo.Split(new string[]
                {
            "(),"
                }, StringSplitOptions.RemoveEmptyEntries);
                result = RalvoZaUtility.GetNum1(GetN(array[0]));
                // The + 3 skips the three characters of "(),", so space2 reads all the text after
                // the first marker, later markers included.
                space2= RalvoZaUtility.GetNum1(GetN(rebarInfo.Substring(rebarInfo.IndexOf("(),") + 3)));
                return result;

            }

            return result;
        }
        /// <summary>
        /// Builds a RalvoZaInfo from the diameter, number, spacing, position and model name of the
        /// first RalvoZaGeo found for the text.
        /// </summary>
        public static RalvoZaInfo Analysis(string str)
        {
            RalvoZaGeo rebar = GetRebar(str);
            return new RalvoZaInfo(rebar.Diameter, rebar.Number, rebar.Spacing, rebar.Position, rebar.ModelName);
        }

        /// <summary>
        /// When no segment is longer than ten characters the whole text is read as one bar.
        /// </summary>
        private static RalvoZaGeo GetRebar(string str)
        {
            List<RalvoZaGeo> ralvoZaGeos = GetRalvoZaGeos(str);
            // The fallback still goes through ProcessSpecilWorlds, so text without "@" passes an
            // empty first argument. The raw str is kept as the source text either way.
            return ralvoZaGeos.Count > 0 ? ralvoZaGeos[0] : new RalvoZaGeo(ProcessSpecilWorlds(str).Replace(" ", ""), str);
        }

        private static List<RalvoZaGeo> GetRalvoZaGeos(string str)
        {
            // Split tries the separators in array order at each position, so "(/)" is taken whole
            // before "/" or "(" can match. "@@" is a separator, but a single "@" is not.
            var rebarDatas = str.Split(new string[]
             {
                "(/)",
                "/",
                ",",
                "(",
                ")",
                "@@"
             }, StringSplitOptions.RemoveEmptyEntries);

            // Only pieces over ten characters are kept. Each is reshaped by ProcessSpecilWorlds
            // with spaces removed, and every result keeps the full input as its source text.
            return (from rebarData in rebarDatas.Where(x=>x.Length>10)
                    select new RalvoZaGeo(ProcessSpecilWorlds(rebarData).Replace(" ", ""), str)).ToList<RalvoZaGeo>();
        }


        private static string ProcessSpecilWorlds(string str)
        {

            if (str.IndexOf('@') < 0) { return ""; }
            var arr = str.Split('@');
           arr[1]= arr[1].ConvertToExpressionString();
            return $"1x{RalvoZaUtility.GetNum1(arr[1])}@{arr[0]}";

           
        }



        /// <summary>
        /// Reshapes the text around its first "@" and any "(/)" marker. notInSupportCount is read
        /// from the number before "@" only when "(/)" follows the "@" either alone or with two or
        /// more pieces around it; every other case leaves it at 0.
        /// </summary>
        private static string ProcessSpecialStr(string rebarData, out int notInSupportCount)
        {
            notInSupportCount = 0;
            if (rebarData.Contains("@"))
            {
                try
                {
                    var index = rebarData.IndexOf('@');
                    var beforeAt = rebarData.Substring(0, index);
                    var afterAt = rebarData.Substring(index + 1);
                    // When the part after "@" has a "(" but no "(/)", it is cut at that bracket:
                    // "C12@200(3)" becomes "C12@200".
                    if (afterAt.Contains("(") && !afterAt.Contains("(/)"))
                    {
                        var index1 = afterAt.IndexOf("(");
                        var st = afterAt.Substring(0, index1);
                        return !afterAt.Contains("(/)") 
                            ? beforeAt + "@" + st 
                            : string.Format("{0}@{1}({2})", beforeAt, st,index1);
                    }
                    else if (afterAt.Contains("(/)"))
                    {
                        if ("(/)".Equals(afterAt))
                        {
                            notInSupportCount = RalvoZaUtility.GetNum1(beforeAt);
                            return "";
                        }
                        // A single piece keeps the count at 0, so "C12@200(/)" gives "C12@200".
                        // With two or more pieces only the first is kept, with ";" removed:
                        // "4C12@200(/)100" gives text "4C12@200" and a count read from "4C12".
                        var array = afterAt.Split(new string[] { "(/)" }, StringSplitOptions.RemoveEmptyEntries);
                        if (array.Length == 1)
                        {
                            return beforeAt + "@" + array[0];
                        }
                        if (array.Length <= 1)
                        {
                            return "";
                        }
                        notInSupportCount = RalvoZaUtility.GetNum1(beforeAt);
                        var firstPart = array[0].Replace(";", "");
                        var secondPart = array[1].Replace(";", "");
                        var item = new KeyValuePair<string, string>(firstPart, secondPart);
                        return beforeAt + "@" + item.Key;
                    }
                    else
                    {
                        return beforeAt + "@" + afterAt.Replace(";", "");
                    }
                }
                catch (Exception e)
                {
                    throw  e;
                }
            }
            else
            {
                // Only text that does not contain "(/)" reaches here, so IndexOf returns -1 and
                // the whole text is read.
                if (!rebarData.Contains("(/)"))
                {
                    var index = rebarData.IndexOf("(/)", StringComparison.Ordinal);
                    var st = index < 0 ? rebarData : rebarData.Substring(0, index);


                    // Text with neither "@" nor "(/)" becomes "1x" followed by the number GetNum1
                    // reads from it.
                    return "1x" + RalvoZaUtility.GetNum1(st);
                }

                if (rebarData == "(/)")
                {
                    return "";
                }

                // Without "@", the text is cut around "(/)". A single piece is returned as is, and
                // two or more return the first piece with ";" removed.
                var array = rebarData.Split(new string[] { "(/)" }, StringSplitOptions.RemoveEmptyEntries);
                if (array.Length == 1)
                {
                    return array[0];
                }

                if (array.Length > 1)
                {
                    var firstPart = array[0].Replace(";", "");
                    var secondPart = array[1].Replace(";", "");
                    var item = new KeyValuePair<string, string>(firstPart, secondPart);



                    return item.Key;
                }

                return "";
            }
        }
        /// <summary>
        /// Turns one annotation into a RalvoZaGeo. ProcessSpecialStr runs first, then the markers
        /// are checked on the raw input in the order below, and the first one that applies decides
        /// the result.
        /// </summary>
        public static RalvoZaGeo GetRebarGeo(string strInput)
        {
            var modelName = "私有模型";
            var processedText = ProcessSpecialStr(strInput, out var notInSupportCount);

            // "(弧)" sets the model name "arc", removes the marker from the processed text and
            // returns at once, so none of the later checks apply to arc text.
            if (strInput.Contains("(弧)"))
            {
                modelName ="arc";
                processedText = processedText.Replace("(弧)","");
            }
            if (modelName != "私有模型")
            {
                return new RalvoZaGeo(processedText, strInput, modelName);
            }
            // Input containing "FD" whose processed text contains "[3022982]" is passed on as is,
            // without notInSupportCount.
            if (strInput.Contains("FD"))
            {
                if(processedText.Contains("[3022982]"))
                {
                    return new RalvoZaGeo(processedText, strInput);
                }
            }

            if (processedText.Contains("1x "))
            {
                var rebarData = processedText.Substring(3);
                return new RalvoZaGeo(rebarData, strInput)
                {
                    NotInSupportCount = notInSupportCount
                };
            }
            // Only the text before the first "(Z)" is used. Without "()," it is split by
            // GetRalvoZaGeos. With "()," the first two pieces around "()," or the other bracket
            // markers are each reshaped by ProcessSpecilWorlds.
            if (processedText.Contains("(Z)"))
            {
                var rebarData = processedText.Substring(0, processedText.IndexOf("(Z)"));
                var items = new List<RalvoZaGeo>();
                if (!rebarData.Contains("(),"))
                {
                    items = GetRalvoZaGeos(rebarData);
                }
                else
                {
                    var strs = processedText.Substring(0, processedText.IndexOf("(Z)"))
                        .Split(new string[] { "(),", "(z)", "(Z)", "(x)", "(X)" }, StringSplitOptions.RemoveEmptyEntries);
                    items.Add(new RalvoZaGeo(ProcessSpecilWorlds(strs[0]), strInput));
                    items.Add(new RalvoZaGeo(ProcessSpecilWorlds(strs[1]), strInput));
                }
                // With one candidate, it is returned without notInSupportCount. With none, the
                // whole processed text is used instead.
                if (items.Count < 2)
                {
                    return items.Count == 1 ? items[0] : new RalvoZaGeo(processedText, strInput) { NotInSupportCount = notInSupportCount };
                }
                // Of the first two candidates, the one with the smaller Spacing wins, and equal
                // spacings keep the first. For example, spacings 200 and 150 return the second.
                var item = new KeyValuePair<bool, RalvoZaGeo>(items[0].Spacing != items[1].Spacing, items[0]);
                if (item.Key)
                {
                    item = new KeyValuePair<bool, RalvoZaGeo>(items[1].Spacing < items[0].Spacing, items[1].Spacing < items[0].Spacing ? items[1] : items[0]);
                }
                return item.Value;
            }
            return new RalvoZaGeo(processedText, strInput)
            {
                NotInSupportCount = notInSupportCount
            };
        }
    }
}
