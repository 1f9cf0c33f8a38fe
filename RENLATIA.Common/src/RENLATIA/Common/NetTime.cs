using System;

namespace RENLATIA.Common
{
    /// <summary>
    /// 网络时间。No network time service is served here: the machine's clock stands in for it.
    /// </summary>
    public static class NetTime
    {
        public static DateTime GetDateTime2()
        {
            return DateTime.Now;
        }
    }
}
