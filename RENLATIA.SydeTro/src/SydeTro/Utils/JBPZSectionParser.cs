using System.Collections.Generic;

namespace RENLATIA.SydeTro.Utils
{
    /// <summary>
    /// The hook keywords that may follow a bar group's diameter, each telling whether the bar is
    /// hooked at the bottom (TopOrBottom true) or at the top.
    /// </summary>
    public class JBPZSectionParser
    {
        public readonly List<HookKeyWord> JBPZBLH_ORGLTDA = new List<HookKeyWord>
        {
            new HookKeyWord("Ｕ", true),
            new HookKeyWord("U", true),
            new HookKeyWord("J", true),
            new HookKeyWord("Q", false),
        };

        public class HookKeyWord
        {
            public HookKeyWord(string keyWords, bool topOrBottom)
            {
                KeyWords = keyWords;
                TopOrBottom = topOrBottom;
            }

            public string KeyWords { get; }

            public bool TopOrBottom { get; }
        }
    }
}
