/*
 * Four corner orientations, combining right or left with up or down.
 */
namespace RENLATIA.Rebar.Model.BreakFloor
{
    public enum DownFloorType
    {
        RightUp,
        RightDown,
        LeftUp,
        LeftDown
    }
}
