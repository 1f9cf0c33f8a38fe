/*
 * Wraps a thin-walled lipped angle pair. Its leg length, lip length, spacing and thickness are all
 * read from base-class fields, and SectionBase turns them into a section model.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 薄壁L组合SectionWrapper : 薄壁型钢SectionWrapper
    {
        public int 边长 => L组合;
        /// <summary>
        /// The lip length reads the base field 卷边, while the C and Z wrappers read 卷边值.
        /// </summary>
        public int 卷边长 => 卷边;
        /// <summary>
        /// Uses the magnitude of FaceDistance, so the sign of the offset is dropped.
        /// </summary>
        public int 间距 => Math.Abs(FaceDistance);
        public int ShapeType => 类型;
        public double 厚度 => 截面厚度;

        /// <summary>
        /// A new model is built on each read, and the double thickness is passed as Hwidth.
        /// </summary>
        protected override SectionBase SectionBase => new SectionLippedAngleGroup { Bwidth = 边长, Hwidth = 厚度, Fwidth = 卷边长, Distance = 间距 };

        public override string ToString()
        {
            return "薄壁L组合SectionWrapper{" +
                String.Format("边长:{0}", 边长) +
                String.Format(",卷边长:{0}", 卷边长) +
                String.Format(",间距:{0}", 间距) +
                String.Format(",ShapeType:{0}", ShapeType) +
                String.Format("}}");
        }
    }
}
