/*
 * Progress type derived from XProgress whose Silence helper creates a new XProgressSilence.
 */
using System;

namespace RENLATIA.XcFramework.Progress
{
    public class Progressr : XProgress
    {
        public static XProgressSilence Silence(Action<int, string> onProgressChanged = null) => new XProgressSilence();
    }
}
