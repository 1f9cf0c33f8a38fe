/*
 * Exposes read-only views over the parts held by the solid built-up base. Width and height come
 * from 角钢左, the steel type from 角钢右, and the plate dimensions from 中心钢板. Each read goes straight
 * to those parts.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 组合槽形与组合工形SectionWrapper : 实腹组合SectionWrapper
    {
        public int 工字钢宽 => 角钢左.Width;
        public int SteelType2 => 角钢右.SteelType;
        public int 工字钢高 => 角钢左.Height;
        public int 钢板高 => 中心钢板.高度;
        public int 钢板厚 => 中心钢板.厚度;

        public override string ToString()
        {
            return "组合槽形与组合工形SectionWrapper{" +
                String.Format("工字钢宽:{0}", 工字钢宽) +
                String.Format("工字钢高:{0}", 工字钢高) +
                String.Format("钢板高:{0}", 钢板高) +
                String.Format("钢板厚:{0}", 钢板厚) +
                String.Format("}}");
        }
    }
}
