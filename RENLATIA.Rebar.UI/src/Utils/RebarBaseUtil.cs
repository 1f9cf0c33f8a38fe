using System.Text.RegularExpressions;
using RENLATIA.Common;
using RENLATIA.Common.Revit.Model.Rebar;

namespace RENLATIA.Rebar.Utils
{
    /// <summary>
    /// Reads the bar texts that the windows take in.
    /// </summary>
    public static class RebarBaseUtil
    {
        /// <summary>
        /// [根数]级别直径, then nothing or what a bar text goes on with: "@" spacing, "+" another
        /// bar, "/" a row split, "(" legs, ";" or a space.
        /// </summary>
        private static readonly Regex BarText = new Regex(@"^\s*(?<count>\d*)\s*(?<grade>[A-EΦφФфɸ∅])(?<diameter>\d{1,2})(?<rest>([@+/(;\s].*)?)$", RegexOptions.IgnoreCase);

        /// <summary>
        /// The first bar of a text such as "2C25", "C8@100/200(2)" or "0C0": its count (1 when
        /// none is written), grade, diameter and spacing; null when the text does not read as a bar.
        /// </summary>
        public static RalvoZaGeo RevitBarInfo(string text)
        {
            Match match = BarText.Match(text ?? string.Empty);
            if (!match.Success)
            {
                return null;
            }

            string count = match.Groups["count"].Value;
            Match spacing = Regex.Match(match.Groups["rest"].Value, @"^@(\d+)");
            return new RalvoZaGeo(match.Groups["grade"].Value.ToUpper(), int.Parse(match.Groups["diameter"].Value))
            {
                Number = count.Length > 0 ? int.Parse(count) : 1,
                Spacing = spacing.Success ? int.Parse(spacing.Groups[1].Value) : 0,
                Position = text
            };
        }

        /// <summary>
        /// A bar text read as the given kind: for a wall's double layer, the distribution bar
        /// (级别直径@间距, such as "C12@200") is the whole text; null when the text is no bar.
        /// </summary>
        public static RebarPatternInfo RevitBarPatternInfo(string text, HillRebarTypeUtil type)
        {
            if (RevitBarInfo(text) == null)
            {
                return null;
            }

            var info = new RebarPatternInfo();
            if (type == HillRebarTypeUtil.WallDouble && Regex.IsMatch(text.Trim(), RegexCommon.OtherRebar, RegexOptions.IgnoreCase))
            {
                info.DistributionBar = text.Trim();
            }

            return info;
        }
    }
}
