/*
 * Polygon-shaped bar that adds nothing to STBarOfPolygon except reporting the column category.
 */
using System;

namespace RENLATIA.SydeTro
{
    [Serializable]
    public class STColumnOfPolygon : STBarOfPolygon
    {
        /// <summary>
        /// 柱标高
        /// </summary>
        public override Category Category => Category.Column;

    }
}
