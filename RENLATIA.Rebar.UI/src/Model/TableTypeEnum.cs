/*
 * Anchorage and lap tables by element type. Member names and order match EnmElemType one for one.
 */
namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// 楼层钢筋设置所用的锚固、搭接表
    /// </summary>
    public enum TableTypeEnum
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
