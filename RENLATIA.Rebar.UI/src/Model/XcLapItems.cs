/*
 * Keeps one shared static list of the three lap connection choices.
 */
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI.Model
{
    public class XcLapItems : List<string>
    {
        public static List<string> Items { get; set; } = new List<string>() { "绑扎", "焊接", "机械连接", };
    }
}
