/*
 * Holds the values of a moving load as doubles: load type, concentrated value, braking force,
 * wheel count and wheel spacing. No parsing happens here, and ToString prints all five values.
 */
using System;

namespace RENLATIA.YJK
{
    class 移动LoadWrapper : LoadWrapper
    {
        public double LoadType { get; set; }
        public double 集中荷载值 { get; set; }
        public double 刹车力Q { get; set; }
        public double 轮数 { get; set; }
        public double 轮距 { get; set; }

        public override string ToString()
        {
            return "移动LoadWrapper{" +
                String.Format("LoadType:{0}", LoadType) +
                String.Format("集中荷载值:{0}", 集中荷载值) +
                String.Format(",刹车力Q:{0}", 刹车力Q) +
                String.Format(",轮数:{0}", 轮数) +
                String.Format(",轮距:{0}", 轮距) +
                String.Format("}}");
        }
    }
}
