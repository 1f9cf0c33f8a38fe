/*
 * Six floor section kinds with implicit values 0 to 5.
 */
namespace RENLATIA.SydeTro.Section
{
    public enum FloorSectionType
    {
        悬挑板,
        雨棚板,
        楼板,
        全房间洞,
        筏板,
        一级多边形承台,
    }
}
