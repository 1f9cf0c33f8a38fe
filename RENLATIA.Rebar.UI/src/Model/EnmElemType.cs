/*
 * Element types of the floor bar settings; the members match TableTypeEnum name for name.
 */
namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 楼层钢筋设置的构件类型
    /// </summary>
    public enum EnmElemType
    {
        Base,
        BaseBeam,
        FramBeam,
        NoFramBase,
        Column,
        Slab,
        Wall,
        WallBeam,
        WallColumn,
        RingBeam,
        TieColumn,
        Other
    }
}
