using System.Diagnostics;

namespace RENLATIA.common.Common
{
    /// <summary>
    /// Actions the windows share.
    /// </summary>
    public static class PublicConst
    {
        /// <summary>
        /// Opens the address in the user's browser.
        /// </summary>
        public static void GoWeb(string url)
        {
            Process.Start(url);
        }
    }
}
