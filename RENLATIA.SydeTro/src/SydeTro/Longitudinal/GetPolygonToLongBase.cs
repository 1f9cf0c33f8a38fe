/*
 * Prepares floor edge units for building an outline. GetOnePolygon clones the given units and
 * returns an empty list when every pair of edges has parallel default X and Y directions.
 * Otherwise it fixes each clone's current running direction into its cache. The EdgeUnit
 * extensions read and write that cache, so later IsForward calls no longer ask the curve.
 */
using RENLATIA.SydeTro.Utils;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.SydeTro.Longitudinal;
using static RENLATIA.SydeTro.STFloor;

namespace RENLATIA.SydeTro.Longitudinal
{
    public class GetPolygonToLongBase
    {

        /// <summary>
        /// 给出一些线，按照顺时针方向获取出多边形
        /// </summary>
        /// <param name="edges"></param>
        /// <returns></returns>
        public List<LongBase> GetOnePolygon(List<LongBase> edges)
        {
            return null;
        }

        /// <summary>
        /// 如果返回 false 说明四条线不平行 true 说明四条线平行
        /// </summary>
        /// <param name="p_obj"></param>
        /// <returns></returns>
        private bool Paralle(List<LongBase> p_obj)
        {
            for(var i=0;i<p_obj.Count;++i)
            {
                var ap = p_obj[i];
                for (var j = i + 1; j < p_obj.Count; ++j)
                {
                    var ap1 = p_obj[j];
                    if (!ap.GetDefaultYDir().IsParallelTo(ap1.GetDefaultYDir()))
                        return false;
                    if (!ap.GetDefaultXDir().IsParallelTo(ap1.GetDefaultXDir()))
                        return false;
                }
            }
            return true;
        }
        private bool Paralle(List<STFloorEdgeUnit> p_obj)
        {
            for (var i = 0; i < p_obj.Count; ++i)
            {
                var ap = p_obj[i];
                for (var j = i + 1; j < p_obj.Count; ++j)
                {
                    var ap1 = p_obj[j];
                    if (!ap.EdgeUnit.GetDefaultYDir().IsParallelTo(ap1.EdgeUnit.GetDefaultYDir()))
                        return false;
                    if (!ap.EdgeUnit.GetDefaultXDir().IsParallelTo(ap1.EdgeUnit.GetDefaultXDir()))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns one point per edge, a new Point from its Start. End points are not collected,
        /// and empty input gives an empty list.
        /// </summary>
        public IList<RENLATIA.SydeTro.Longitudinal.Point> GetPoints(IList<LongBase> edges)
        {
            var result = new List<RENLATIA.SydeTro.Longitudinal.Point>();
            foreach (var e in edges)
            {
                var pn = e.Start;

                result.Add(new Point(pn));
            }
            return result;
        }

        /// <summary>
        /// 给出一些线，按照顺时针方向获取出多边形
        /// </summary>
        /// <param name="edges"></param>
        /// <returns></returns>
        public List<STFloorEdgeUnit> GetOnePolygon(List<STFloorEdgeUnit> edges)
        {
            // Working on clones keeps the direction caching below away from the caller's units.
            edges = edges.Select(p => p.Clone()).ToList();
            // Every pair being parallel, which includes a single edge or no edges, gives an empty
            // result.
            if (Paralle(edges))
                return new List<STFloorEdgeUnit>();
            foreach (var eu in edges)
            {
                // The cache is cleared first so IsForward asks the curve itself. Without this, a
                // cache copied from the source would simply be read back.
                eu.CacheDirection = EdgeUnit.EdgeDirection.UnCache;
                if (eu.IsForward())
                    eu.SetDirection(EdgeUnit.EdgeDirection.PositiveCache);
                else
                    eu.SetDirection(EdgeUnit.EdgeDirection.NegativeCache);
            }

            return edges;
        }
    }

    /// <summary>
    /// The running direction of a floor edge's curve within an outline, and its cache.
    /// </summary>
    public static class EdgeUnit
    {
        public enum EdgeDirection
        {
            /// <summary>
            /// 未缓存：方向由曲线本身判断
            /// </summary>
            UnCache = 0,
            /// <summary>
            /// 缓存为正向
            /// </summary>
            PositiveCache = 1,
            /// <summary>
            /// 缓存为反向
            /// </summary>
            NegativeCache = 2,
        }

        /// <summary>
        /// A cached direction wins; without one the edge runs forward when its curve needs no swap
        /// (it starts at the lower left end).
        /// </summary>
        public static bool IsForward(this STFloorEdgeUnit unit)
        {
            // A cached direction always wins. Only UnCache, or any other value, falls through to
            // the curve.
            switch (unit.CacheDirection)
            {
                case EdgeDirection.PositiveCache:
                    return true;
                case EdgeDirection.NegativeCache:
                    return false;
                default:
                    // For example, an Arc edge never needs a swap, so it always counts as forward
                    // here.
                    return !unit.EdgeUnit.IsSouldSwap();
            }
        }

        public static void SetDirection(this STFloorEdgeUnit unit, EdgeDirection direction)
        {
            unit.CacheDirection = direction;
        }
    }
}
