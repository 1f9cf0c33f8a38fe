/*
 * Two spec kinds: Shear is zero and the default, and Tension is one.
 */
namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public enum STEmbeSpecType
    {
        Shear,
        Tension,
    }
}
