/*
 * Rebar kinds coded 0 to 4; Main is 0 and so the default.
 */
namespace RENLATIA.SydeTro.Rebar
{
    public enum RebarType
    {
        Main = 0,
        G = 1,
        J = 2,
        /// <summary>构造筋</summary>
        GZ = 3,
        /// <summary>暗梁筋</summary>
        AL = 4,
    }
}
