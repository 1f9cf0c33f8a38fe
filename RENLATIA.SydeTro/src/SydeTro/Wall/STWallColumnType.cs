/*
 * Wall column kinds; the codes skip 3, so the values aren't contiguous.
 */
namespace RENLATIA.SydeTro.Wall
{
    public enum STWallColumnType
    {
        UnKnow = 0,
        YBZ = 1,
        GBZ = 2,
        AZ = 4,
        FBZ = 5,
        常规 = 6,
        端柱 = 7,
        构造柱 = 8,
    }
}
