/*
 * List helpers for taking the last n items of a list and for testing whether a sequence is null or
 * empty.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Common.RevitEx
{
    /// <summary>
    /// List扩展类
    /// </summary>
    public static class XcListEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> TakeLast<T>(this List<T> source, int n)
        {
            // A null source or a negative n throws. An n above Count returns a copy of the whole
            // list, and an n of 0 returns an empty list. For example, [1,2,3] with n 2 gives
            // [2,3].
            if (source == null)
                throw new ArgumentNullException("source");
            if (n < 0)
                throw new ArgumentOutOfRangeException("n");

            return source.Skip(Math.Max(0, source.Count - n)).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsNull<T>(this List<T> list)
        {
            // IsNull is true for a null list and also for an empty one.
            return (null == list || list.Count == 0);
        }

        /// <summary>
        /// 不为 null 且有元素
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidItems<T>(this IEnumerable<T> source)
        {
            // The reverse test for any sequence: it is true only when the source is non-null and
            // has at least one element.
            return source != null && source.Any();
        }
    }
}
