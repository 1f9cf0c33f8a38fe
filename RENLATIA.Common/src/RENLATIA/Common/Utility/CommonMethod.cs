using System.Linq;

namespace RENLATIA.Common.Utility
{
    /// <summary>
    /// Comparisons of settings.
    /// </summary>
    public static class CommonMethod
    {
        /// <summary>
        /// True when the two differ: one is null and the other not, or a public property of T
        /// holds unequal values.
        /// </summary>
        public static bool IsChanged<T>(T before, T after)
        {
            if (before == null || after == null)
            {
                return !(before == null && after == null);
            }
            return typeof(T).GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Any(p => !Equals(p.GetValue(before), p.GetValue(after)));
        }
    }
}
