/*
 * Abstract strip-foundation base that adds left and right end heights at orders 7 and 8, after the
 * six shared strip parameters; the lie-beam and T-shaped strips build on it.
 */
namespace RENLATIA.SydeTro.Section.Basics
{
    /// <summary>
    /// 钢混条基
    /// </summary>
    public abstract class SectionSPlineAbstractSteelBase : SectionSPlineBase
    {
        private double _DLeftHeight;
        /// <summary>
        /// 左端高
        /// </summary>
        [SectionProperty(7, "左端高")]
        public double DLeftHeight
        {
            get { return _DLeftHeight; }
            set { _DLeftHeight = value; }
        }
        private double _DRightHeight;
        [SectionProperty(8, "右端高")]
        public double DRightHeight
        {
            get { return _DRightHeight; }
            set { _DRightHeight = value; }
        }
    }
}
