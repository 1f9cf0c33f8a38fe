/*
 * Three setting modes; the first, 未设置, is zero and so the default.
 */
namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public enum STEmbeSpecChangeType
    {
        未设置,

        手工,

        自动
    }
}
