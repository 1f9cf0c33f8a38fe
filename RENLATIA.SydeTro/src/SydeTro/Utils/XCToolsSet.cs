using System;

namespace RENLATIA.SydeTro.Tools
{
    /// <summary>
    /// 比较辅助
    /// </summary>
    public static class XCToolsSet
    {
        /// <summary>
        /// Two objects are the same when they are one instance, or when both are given and every
        /// comparison holds.
        /// </summary>
        public static bool IS_Same<T>(T a, T b, params Func<bool>[] comparisons) where T : class
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a == null || b == null)
                return false;
            foreach (var comparison in comparisons)
            {
                if (!comparison())
                    return false;
            }
            return true;
        }
    }
}
