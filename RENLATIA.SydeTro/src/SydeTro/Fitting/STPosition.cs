/*
 * Placement sides with implicit values 0 to 3; 未知 comes last.
 */
namespace RENLATIA.SydeTro.Fitting
{
    public enum STPosition
    {
        面,
        侧,
        底,
        未知
    }
}
