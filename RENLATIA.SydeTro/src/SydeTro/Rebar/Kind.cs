/*
 * Rebar kinds; ToLevel casts these numbers straight to Level values.
 */
namespace RENLATIA.SydeTro.Rebar
{
    /// <summary>
    /// 钢筋品种：普通、细晶粒(F)、可焊(W)
    /// </summary>
    public enum Kind
    {
        Normal = 0,
        F = 1,
        W = 2,
    }
}
