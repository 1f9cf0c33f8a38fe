/*
 * Four layouts numbered 0 to 3, so an unset value reads as OneWall.
 */
namespace RENLATIA.Rebar.Core.BreakFloor
{
    /// <summary>
    /// 断楼板类型
    /// </summary>
    public enum BreakFloorType
    {
        OneWall = 0,
        TwoWall = 1,
        FourWall = 2,
        TwoWall_ThreeFloor = 3,
    }
}
