/*
 * Polygon-shaped bar that differs from its STBarOfPolygon base only by reporting the beam
 * category.
 */
using System;

namespace RENLATIA.SydeTro
{
    [Serializable]
    public class STBeamOfPolygon : STBarOfPolygon
    {
        /// <summary>
        /// 梁标高
        /// </summary>
        public override Category Category => Category.Beam;

    }
}
