using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RENLATIA.SydeTro.Rebar.Outline
{
    /// <summary>
    /// Reads the count and diameter of a bar group text such as "4Φ25".
    /// </summary>
    public static class NumberParser
    {
        private static readonly Regex REG_TWO_NUMBERS = new Regex(@"^\s*(?<A>\d+)\D*(?<B>\d+)");

        /// <summary>
        /// The first pattern that matches gives the group; when none does, the last failed match
        /// is returned, with empty groups.
        /// </summary>
        public static Group ParseNumberGroup(string value, IList<Regex> patterns)
        {
            Match match = Match.Empty;
            foreach (var pattern in patterns)
            {
                match = pattern.Match(value ?? string.Empty);
                if (match.Success)
                    break;
            }
            var group = new Group { Groups = match.Groups };
            var diameter = match.Groups["Diameter"];
            if (diameter.Success)
                group.Diameter = int.Parse(diameter.Value);
            if (match.Groups.Count > 1 && match.Groups[1].Success)
                group.Count = int.Parse(match.Groups[1].Value);
            return group;
        }

        /// <summary>
        /// Two numbers at the start of the text: the count then the diameter, or the diameter first
        /// when diameterFirst is set. Text without them gives zeros.
        /// </summary>
        public static Group ParseDiameterCountGroup(string value, bool diameterFirst)
        {
            var match = REG_TWO_NUMBERS.Match(value ?? string.Empty);
            var group = new Group { Groups = match.Groups };
            if (match.Success)
            {
                int a = int.Parse(match.Groups["A"].Value);
                int b = int.Parse(match.Groups["B"].Value);
                group.Diameter = diameterFirst ? a : b;
                group.Count = diameterFirst ? b : a;
            }
            return group;
        }
    }

    /// <summary>
    /// A parsed bar group: count, diameter and the groups of the match they came from.
    /// </summary>
    public class Group
    {
        public int Count { get; set; }

        public int Diameter { get; set; }

        public GroupCollection Groups { get; set; }
    }
}
