/*
 * Computes the total array length of layered rebar from the layer length, layer count and layer
 * spacing.
 */
namespace RENLATIA.Common.Revit
{
    /// <summary>
    /// 钢筋分层布置
    /// </summary>
    public static class RebarDistribution
    {
        /// <summary>
        /// 多层钢筋的阵列长度：各层依次相隔层距排开；交错布置时各层叠在同一范围内，只错开层距
        /// </summary>
        public static double CalcArrayLength(double layerLength, int layerCount, double layerSpace, bool isStagger)
        {
            // A count of zero, one or below zero returns the length of a single layer.
            if (layerCount <= 1)
            {
                return layerLength;
            }
            // Length 100, 3 layers, space 20: staggered gives 100+40=140, side by side gives
            // 300+40=340.
            return isStagger
                ? layerLength + layerSpace * (layerCount - 1)
                : layerLength * layerCount + layerSpace * (layerCount - 1);
        }
    }
}
