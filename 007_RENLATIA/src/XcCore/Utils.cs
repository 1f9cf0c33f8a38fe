using PvLogiciels.dotNetProtector.Runtime;
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Framework;

namespace RENLATIA.XcCore
{
    public static class Utils
    {
        /// <summary>
        /// Returns -1 when the first intersection points of the two end nodes lie within 0.001 of
        /// each other, else 1; missing nodes or points also give 1.
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static int XDir(this STSegment seg)
        {
            var node1 = seg.GetNode(0) as ISTNode;
            var node2 = seg.GetNode(1) as ISTNode;
            if (node1 == null || node2 == null) return 1;
            var pts1 = node1.GetIntersectionPts();
            var pts2 = node2.GetIntersectionPts();
            if (pts1.Count == 0 || pts2.Count == 0) return 1;
            if (pts1[0].DistanceTo(pts2[0]) < 0.001) return -1;
            else return 1;
        }

        /// <summary>
        /// Groups items by key while keeping their input order inside each list; keys follow the
        /// comparer of Dictionary, so a null key throws.
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static IDictionary<K, List<T>> ToDictionaryList<T, K>(this IEnumerable<T> items, Func<T, K> keySelector)
        {
            IDictionary<K, List<T>> ret = new Dictionary<K, List<T>>();
            foreach (var item in items)
            {
                var key = keySelector(item);
                if (ret.TryGetValue(key, out List<T> vs)) vs.Add(item);
                else ret.Add(key, new List<T> { item }); 
            }
            return ret;
        }


        [Protect(ProtectMark.VMOpt)]
        public static bool GetBounding(this IDocument doc, out GePoint3d min, out GePoint3d max)
        {
            return doc.GetModelSpace().GetAllComponents().GetBounding(out min,out max);
        }
        /// <summary>
        /// Bounds take only node positions and segment base points, not the full extent of
        /// segments; other component kinds are ignored.
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static bool GetBounding(this IEnumerable<STComponent> coms,out GePoint3d min,out GePoint3d max)
        {
            // Both stay null until the first node or segment, so an empty or unmatched set returns
            // false with null bounds.
            min = max = null;
            foreach (var com in coms)
            {
                switch (com)
                {
                    case STNode node:
                        var p = node.His;
                        // The first point is copied so later GetMax/GetMin calls do not work on
                        // the component's own point.
                        if (max == null) max = new GePoint3d(p);
                        else max = max.GetMax(p);
                        if (min == null) min = new GePoint3d(p);
                        else min = min.GetMin(p);
                        break;
                    case STSegment seg:
                        p = seg.BasePoint;
                        if (max == null) max = new GePoint3d(p);
                        else max = max.GetMax(p);
                        if (min == null) min = new GePoint3d(p);
                        else min = min.GetMin(p);
                        break;
                }
            }
            return max != null;
        }
        /// <summary>
        /// With toUpper the result is the absolute remainder, e.g. -7 mod 3 gives 1; otherwise a
        /// positive remainder is turned into mod minus it, e.g. 7 mod 3 gives 2.
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static int Mod(this int v, int mod, bool toUpper = true)
        {
            var ret = v % mod;
            if (toUpper)
            {
                if (ret < 0) ret = Math.Abs(ret);
            }
            else
            {
                // A negative remainder is left as it is when toUpper is false, e.g. -7 mod 3 stays
                // -1.
                if (ret > 0) ret = mod - ret;
            }
            return ret;
        }
    }
}
