/*
 * Same members and implicit values as STPosition, but a distinct type.
 */
namespace RENLATIA.SydeTro.Fitting.Tizi
{
    public enum STEmbePosition
    {
        面,
        侧,
        底,
        未知
    }
}
