/*
 * Rebar kinds in numbered bands: hoop shapes sit at 10 to 22, and beam bars from 1000 are grouped
 * by tens (top 1000–1004, bottom 1010, side 1020–1021, hanger 1030, overhang 1040), with
 * Description labels.
 */
using System.ComponentModel;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    public enum RType
    {
        Unknow=0,

        HoopRect=10,

        Hoop_Single_135=20,

        Hoop_Single_90 =21,

        Hoop_Single_S =22,

        [Description("通长筋")]
        BeamTopFull = 1000,

        [Description("左支座筋")]
        BeamTopLeft =1001,

        [Description("右支座筋")]
        BeamTopRit =1002,

        [Description("架立筋")]
        BeamTopJL =1003,

        [Description("跨中筋")]
        BeamTopCenter =1004,

        [Description("下部钢筋")]
        BeamBot =1010,

        [Description("侧面抗扭筋")]
        BeamWaist =1020,

        [Description("侧面构造筋")]
        BeamWaistG =1021,


        [Description("附加吊筋")]
        BeamHanger =1030,

        [Description("悬挑筋")]
        BeamOverHang=1040,
    }
}
