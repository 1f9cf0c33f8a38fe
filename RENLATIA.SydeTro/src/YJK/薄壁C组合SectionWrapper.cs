/*
 * Maps a back-to-back lipped channel pair onto a SectionLippedChannelBackGroup, using the
 * thin-walled base fields for width, lip, height, spacing and thickness.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 薄壁C组合SectionWrapper : 薄壁型钢SectionWrapper
    {
        public int Width => C组合;
        public int 卷边长 => 卷边值;
        public int Height => 高度;
        /// <summary>
        /// The spacing is always non-negative. For example, a FaceDistance of -120 gives 120.
        /// </summary>
        public int 间距 => Math.Abs(FaceDistance);
        public int ShapeType => 类型;
        public double 厚度 => 截面厚度;

        /// <summary>
        /// The double-valued section thickness is passed as MidWidth.
        /// </summary>
        protected override SectionBase SectionBase => new SectionLippedChannelBackGroup { Wwidth = Width, MidWidth = 厚度, Hheight = Height, Distance = 间距, Fwidth = 卷边长 };

        public override string ToString()
        {
            return "薄壁C组合SectionWrapper{" +
                String.Format("Width:{0}", Width) +
                String.Format(",卷边长:{0}", 卷边长) +
                String.Format(",Height:{0}", Height) +
                String.Format(",间距:{0}", 间距) +
                String.Format(",ShapeType:{0}", ShapeType) +
                String.Format("}}");
        }
    }
}
