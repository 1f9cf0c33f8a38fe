using System.Text.RegularExpressions;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// Texts, separators and patterns of the rebar notation, e.g. "2Φ25+2Φ22/4Φ25": layers are
    /// split by '/', the bar groups of one layer by '+'.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 钢筋组之间的分隔符
        /// </summary>
        public const char CHAR_SPLITER = '+';
        /// <summary>
        /// 层之间的分隔符
        /// </summary>
        public const char CHAR_SPLITER2 = '/';
        /// <summary>
        /// 写出时层之间的分隔符
        /// </summary>
        public const string DIGIT_SPLITER2 = "/";
        /// <summary>
        /// 写出时钢筋组之间的连接符
        /// </summary>
        public const string TXT_COUNT_LINK_CHAR = "+";
        /// <summary>
        /// 文字中不带级别时的钢筋级别
        /// </summary>
        public const Level DEFAULT_LEVEL = Level.HRB400;
        /// <summary>
        /// 纵筋直径前的文字：普通纵筋、构造筋(G)、抗扭筋(N)
        /// </summary>
        public const string TXT_COUNT = "Φ";
        public const string TXT_GZ = "G";
        public const string TXT_AL = "N";
        /// <summary>
        /// 带弯钩的纵筋在直径后的标记
        /// </summary>
        public const string TXT_VECTOR_ONLY = "Ｕ";
        /// <summary>
        /// Bar group text: group 1 the count, "Diameter" the diameter, group 2 the hook text after
        /// it (e.g. "4Φ25Ｕ").
        /// </summary>
        public static readonly Regex[] LONGS_DIAMETER_COUNT_PATTERNS =
        {
            new Regex(@"^\s*(\d+)\D*?(?<Diameter>\d+)(\D*?)\s*$"),
        };
        /// <summary>
        /// Hook texts for bars hooked at both ends.
        /// </summary>
        public static readonly Regex Value_UNHOOK_PATTERNS_QJ = new Regex(@"^[QＱ][JＪ]$");
        public static readonly Regex Value_UNHOOK_PATTERNS_JQ = new Regex(@"^[JＪ][QＱ]$");
    }
}
