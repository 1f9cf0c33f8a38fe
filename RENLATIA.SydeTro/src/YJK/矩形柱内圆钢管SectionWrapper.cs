/*
 * Reads a rectangular column section with an embedded round steel tube from a YJK byte record and
 * turns it into a SectionCircleInFrame. The base constructor parses the record first. The choice
 * between the v4_1 and v4_0 part layouts then depends on the file version. The Component_Basic
 * part stored under 主材信息 supplies all four dimensions. Width and height come from text fields and
 * the two radii from integer fields.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 矩形柱内圆钢管SectionWrapper : SectionWrapper
    {
        public int 截面总宽度 { get; set; }
        public int 截面总高度 { get; set; }
        public int 圆环外径 { get; set; }
        public int 圆环内径 { get; set; }

        /// <summary>
        /// A new SectionCircleInFrame is built on every read, so it always reflects the current
        /// property values. The outer diameter goes to Bwidth and the inner diameter to Theight.
        /// </summary>
        protected override SectionBase SectionBase => new SectionCircleInFrame { Fwidth = 截面总宽度, Hheight = 截面总高度, Bwidth = 圆环外径, Theight = 圆环内径 };

        public 矩形柱内圆钢管SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            // Files at YJK_V_4_1 or later are read with the v4_1 layout, and any older file with
            // v4_0.
            var tempYJKStyle = (工程文件版本号 >= YJKVersion.YJK_V_4_1) ? YJKStyle.v4_1 : YJKStyle.v4_0;

            var components = GetPartList(new Type[] { typeof(Component_Basic) }, tempYJKStyle);
            Component_Basic targetComp = (Component_Basic)components["主材信息"];

            // Width and height are parsed from the text of m_lf and m_lLw, and a null string
            // throws here.
            截面总宽度 = int.Parse(targetComp.m_lf);
            截面总高度 = int.Parse(targetComp.m_lLw);
            // The two radii are already integers on the part and are copied without parsing.
            圆环外径 = targetComp.m_StyleRadius;
            圆环内径 = targetComp.m_CaveRadius;
        }

        public override string ToString()
        {
            // The text shows only base-class fields, not the four dimensions read above.
            return "矩形柱内圆钢管SectionWrapper{" +
                String.Format("截面字典名称:{0}", 截面字典名称) +
                String.Format(",截面用途类型:{0}", 截面用途类型) +
                String.Format(",导荷方式:{0}", 导荷方式) +
                String.Format(",截面特性:{0}", 截面特性) +
                String.Format(",锚固类型:{0}", 锚固类型) +
                String.Format(",梯形镜像:{0}", 梯形镜像) +
                String.Format(",是否水平转换:{0}", 是否水平转换) +
                String.Format(",分环线距离文本:{0}", 分环线距离文本) +
                String.Format(",分环线距离值:{0}", 分环线距离值) +
                String.Format("}}");
        }
    }
}
