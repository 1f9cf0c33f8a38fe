/*
 * Wraps a thin-walled lipped Z section. Width, lip length, height and web thickness are read from
 * base-class fields, and SectionBase maps them onto a new section model on each read.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 薄壁Z形SectionWrapper : 薄壁型钢SectionWrapper
    {
        public int Width => Z形;
        public int 卷边长 => 卷边值;
        public int Height => 高度;
        public int ShapeType => 类型;
        /// <summary>
        /// The web thickness is the section thickness shared by all thin-walled wrappers.
        /// </summary>
        public double 腹板厚度 => 截面厚度;

        /// <summary>
        /// Width fills both Uwidth and Dwidth, and 腹板厚度 fills Theight, Bwidth and Fheight. So both
        /// flanges share one width, and every plate has the same thickness.
        /// </summary>
        protected override SectionBase SectionBase => new SectionLippedZ { Uwidth = Width, Theight = 腹板厚度, Bwidth = 腹板厚度, Fheight = 腹板厚度, Dwidth = Width, Hheight = Height, Cwidth = 卷边长 };

        public override string ToString()
        {
            return "薄壁Z形SectionWrapper{" +
                String.Format("Width:{0}", Width) +
                String.Format(",卷边长:{0}", 卷边长) +
                String.Format(",Height:{0}", Height) +
                String.Format(",ShapeType:{0}", ShapeType) +
                String.Format("}}");
        }
    }
}
