/*
 * Embedded part model reporting Category.Embe, with a stored height H and a list of embedded
 * longitudinal bars. LongList creates its backing list on first read, so callers always get a
 * non-null list and can add bars to it directly.
 */
using System;
using System.Collections.Generic;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Fitting;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Longitudinal;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 预埋件
    /// </summary>
    [Serializable]
    public class STFittingOfPolygon : STFitting
    {
        /// <summary>
        /// 预埋件标高
        /// </summary>
        public override Category Category => Category.Embe;

        /// <summary>
        /// Backing value for H.
        /// </summary>
        private double _h;
        /// <summary>
        /// H is a plain stored value with no validation; it starts at 0.
        /// </summary>
        public double H
        {
            get => _h;
            set => _h = value;
        }

        /// <summary>
        /// 针对预埋钢筋
        /// </summary>
        private List<LongBase> _longs;
        /// <summary>
        /// 预埋筋
        /// </summary>
        public List<LongBase> LongList => _longs ?? (_longs = new List<LongBase>());

        public override void Transform(GeVector3d offset)
        {
            throw new ApplicationException();
        }
    }
}
