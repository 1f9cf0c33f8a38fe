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
        /// Returns -1 when the two end points of the segment lie within 0.001 of each other, else
        /// 1.
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static int XDir(this STSegment seg)
        {
            var pt1 = seg.GetEndPoint(0);
            var pt2 = seg.GetEndPoint(1);
            if (pt1.DistanceTo(pt2) < 0.001) return -1;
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
            return doc.ModelObjects.GetBounding(out min,out max);
        }
        /// <summary>
        /// Bounds take only the base points of point models and the start points of segments, not
        /// the full extent of segments; other model kinds are ignored.
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static bool GetBounding(this IEnumerable<STModelObject> coms,out GePoint3d min,out GePoint3d max)
        {
            // Both stay at the origin until the first point model or segment, so an empty or
            // unmatched set returns false.
            min = max = default(GePoint3d);
            bool found = false;
            foreach (var com in coms)
            {
                GePoint3d p;
                switch (com)
                {
                    case STModelWithPoint node:
                        p = node.Location;
                        break;
                    case STSegment seg:
                        p = seg.GetEndPoint(0);
                        break;
                    default:
                        continue;
                }
                if (!found) max = new GePoint3d(p);
                else max = max.GetMax(p);
                if (!found) min = new GePoint3d(p);
                else min = min.GetMin(p);
                found = true;
            }
            return found;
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
