/*
 * Works out beam hoop spacings from the beam height and the lap diameters, and returns both
 * through out parameters.
 */
using System;
using RENLATIA.SydeTro.Rebar.Outline;

namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// 箍筋间距的取得(GB 50010)
    /// </summary>
    public static class RebarHoopHelpper
    {
        /// <summary>
        /// 梁的箍筋间距(mm)。非加密区取表 9.2.9 的最大间距：梁高不大于300为200(剪力大时150)，
        /// 不大于500为300(200)，不大于800为350(250)，更高为400(300)；加密区取 h/4 与100的小者。
        /// 有纵筋搭接时(botLap、topStartLap为搭接纵筋直径，0为无搭接)，加密区还不大于 5d
        /// (d 为较小的搭接直径)。箍筋输入只用来判断有无箍筋：没有梁或箍筋时两者为0。
        /// </summary>
        public static void GetHoopSpacesBeam(STBeam beam, OHoop hoopIn, int botLap, int topStartLap, out int spaceCompact, out int space, bool shearControlled)
        {
            // Both outputs are set before the guard because out parameters must be assigned on
            // every path; 0 means no result.
            spaceCompact = 0;
            space = 0;
            if (beam == null || hoopIn == null) return;
            double h = beam.Height;
            if (h <= 300) space = shearControlled ? 150 : 200;
            else if (h <= 500) space = shearControlled ? 200 : 300;
            else if (h <= 800) space = shearControlled ? 250 : 350;
            else space = shearControlled ? 300 : 400;
            // The cast truncates: h = 350 gives 87.5 and then 87; h = 600 gives min(150, 100) =
            // 100.
            spaceCompact = (int)Math.Min(h / 4, 100);
            // A zero lap on one side leaves the other side's lap; with botLap 16 and topStartLap
            // 20 the lap is 16, and 5 × 16 = 80 caps spaceCompact at 80.
            int lap = botLap <= 0 ? topStartLap : topStartLap <= 0 ? botLap : Math.Min(botLap, topStartLap);
            if (lap > 0) spaceCompact = Math.Min(spaceCompact, 5 * lap);
        }
    }
}
