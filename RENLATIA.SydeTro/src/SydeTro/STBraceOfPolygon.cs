/*
 * Polygon-shaped bar whose only addition to STBarOfPolygon is reporting Category.Brace as its
 * elevation category.
 */
using System;

namespace RENLATIA.SydeTro
{
    [Serializable]
    public class STBraceOfPolygon : STBarOfPolygon
    {
        /// <summary>
        /// 支撑所在层的框架梁顶标高
        /// </summary>
        public override Category Category => Category.Brace;

    }
}
