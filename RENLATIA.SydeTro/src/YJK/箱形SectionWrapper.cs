/*
 * Reads a rectangular box section from the 主构件信息 part and maps it to a SectionFrame. The
 * constructor parses the outer width and height from text. It then copies four separate edge
 * thicknesses from integer fields.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 箱形SectionWrapper : SectionWrapper
    {
        public int 总宽度 { get; set; }
        public int 总高度 { get; set; }
        public int 上边缘厚度 { get; set; }
        public int 左边缘厚度 { get; set; }
        public int 下边缘厚度 { get; set; }
        public int 右边缘厚度 { get; set; }

        /// <summary>
        /// Only the left thickness (as Tw) and the top thickness (as Tf) reach the SectionFrame.
        /// The bottom and right thicknesses are stored on the wrapper but not passed on.
        /// </summary>
        protected override SectionBase SectionBase => new SectionFrame { Bwidth = 总宽度, Hheight = 总高度, Tw = 左边缘厚度, Tf = 上边缘厚度 };

        public 箱形SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            var tempYJKStyle = (工程文件版本号 >= YJKVersion.YJK_V_4_1) ? YJKStyle.v4_1 : YJKStyle.v4_0;
            var components = GetPartList(new Type[] { typeof(Component_Basic) }, tempYJKStyle);
            Component_Basic targetComp = (Component_Basic)components["主构件信息"];

            // As in the round-tube wrapper, the overall sizes are parsed from the text of m_lf and
            // m_lLw.
            总宽度 = int.Parse(targetComp.m_lf);
            总高度 = int.Parse(targetComp.m_lLw);
            // The top, left, bottom and right thicknesses come from m_StyleRadius, m_CaveRadius,
            // m_GR and m_IR, in that order.
            上边缘厚度 = targetComp.m_StyleRadius;
            左边缘厚度 = targetComp.m_CaveRadius;
            下边缘厚度 = targetComp.m_GR;
            右边缘厚度 = targetComp.m_IR;
        }

        public override string ToString()
        {
            // Like the round-tube wrapper, this prints only base-class fields.
            return "箱形SectionWrapper{" +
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
