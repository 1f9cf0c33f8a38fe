/*
 * Holds box-core slab dimensions as settable integers, with no parsing in this class. ToString
 * prints only four of the seven: slab thickness, bottom thickness, box width and longitudinal rib
 * width.
 */
using System;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    class 箱芯SlabWrapper : CoredSlabWrapper
    {
        public int 楼板厚度 { get; set; }
        public int 板顶厚度 { get; set; }
        public int 板底厚度 { get; set; }
        public int 箱体宽度 { get; set; }
        public int 箱体长度 { get; set; }
        public int 顺肋宽 { get; set; }
        public int 横肋宽 { get; set; }

        public override string ToString()
        {
            return "箱芯SlabWrapper{" +
                String.Format("楼板厚度:{0}", 楼板厚度) +
                String.Format("板底厚度:{0}", 板底厚度) +
                String.Format("箱体宽度:{0}", 箱体宽度) +
                String.Format("顺肋宽:{0}", 顺肋宽) +
                String.Format("}}");
        }
    }
}
