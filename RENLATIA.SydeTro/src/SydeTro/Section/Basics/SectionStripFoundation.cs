/*
 * Abstract strip foundation base with the same six parameters, labels and order numbers 1 to 6 as
 * SectionSPlineBase. Each parameter is a plain double with a pass-through getter and setter. It
 * declares no section type. Changes here do not reach the SPline strip classes, which inherit from
 * SectionSPlineBase instead.
 */
namespace RENLATIA.SydeTro.Section.Basics
{
    [CategoryAt(Category.Base)]
    public abstract class SectionStripFoundation : SectionBase
    {
        private double _BottomWidth;
        /// <summary>
        /// 底面宽度
        /// </summary>
        [SectionProperty(1, "底面宽度")]
        public double BottomWidth
        {
            get { return this._BottomWidth; }
            set { this._BottomWidth = value; }
        }
        /// <summary>
        /// Documented as total height but labelled only as height, as in SectionSPlineBase.
        /// </summary>
        private double _DHeight;
        /// <summary>
        /// 总高
        /// </summary>
        [SectionProperty(2, "高度")]
        public double DHeight
        {
            get { return _DHeight; }
            set { _DHeight = value; }
        }

        private double _DWallOffset;
        [SectionProperty(3, "相对墙体偏移")]
        public double DWallOffset
        {
            get { return _DWallOffset; }
            set { _DWallOffset = value; }
        }

        private double _DWallThick;
        [SectionProperty(4, "参考墙厚")]
        public double DWallThick
        {
            get { return _DWallThick; }
            set { _DWallThick = value; }
        }

        private double _DWallNetDis;
        [SectionProperty(5, "墙净距")]
        public double DWallNetDis
        {
            get { return _DWallNetDis; }
            set { _DWallNetDis = value; }
        }

        private double _DSecondWall;
        [SectionProperty(6, "第二墙")]
        public double DSecondWall
        {
            get { return _DSecondWall; }
            set { _DSecondWall = value; }
        }
    }
}
