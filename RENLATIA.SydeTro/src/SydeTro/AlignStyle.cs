/*
 * Two alignment axes, each numbered 1 to 3; no member is zero.
 */
namespace RENLATIA.SydeTro
{
    public enum AlignHorizontal
    {
        Left=1,
        Middle=2,
        Right=3
    }
    public enum AlignVertical
    {
        Top=1,
        Center=2,
        Bottom=3
    }
}
