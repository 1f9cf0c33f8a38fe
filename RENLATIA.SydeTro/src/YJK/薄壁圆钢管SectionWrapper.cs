/*
 * Wraps a thin-walled round steel tube. The diameter and wall thickness come from base-class
 * fields and become a ring section model.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 薄壁圆钢管SectionWrapper : 薄壁型钢SectionWrapper
    {
        /// <summary>
        /// The diameter and thickness come straight from the base class fields 圆管 and 截面厚度.
        /// </summary>
        public int 直径 => 圆管;
        public double 厚度 => 截面厚度;

        /// <summary>
        /// A new ring is built on each read, with the diameter passed as Bwidth and the double
        /// thickness as Tf.
        /// </summary>
        protected override SectionBase SectionBase => new SectionRing { Bwidth = 直径, Tf = 厚度 };

        public override string ToString()
        {
            // After the two tube dimensions, the text lists the section attributes held by the
            // base class.
            return "薄壁圆钢管SectionWrapper{" +
                String.Format("直径:{0}", 直径) +
                String.Format(",厚度:{0}", 厚度) +
                String.Format(",截面字典名称:{0}", 截面字典名称) +
                String.Format(",截面用途类型:{0}", 截面用途类型) +
                String.Format(",导荷方式:{0}", 导荷方式) +
                String.Format(",截面特性:{0}", 截面特性) +
                String.Format(",锚固类型:{0}", 锚固类型) +
                String.Format(",梯形镜像:{0}", 梯形镜像) +
                String.Format("}}");
        }
    }
}
