/*
 * Three numbered choices, starting at 1, for how bars connect at supports.
 */
namespace RENLATIA.Rebar.Model.Beam
{
    public enum ConnectModeWithZhizuo
    {
        遇支座断开 = 1,
        钢筋连续长度大于钢筋搭接定尺长度时就近支座断开,
        遇支座连续通过
    }
}
