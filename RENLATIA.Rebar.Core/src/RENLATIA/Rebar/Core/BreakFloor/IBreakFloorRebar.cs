/*
 * A single parameterless void step, so its inputs and results pass through the implementer's own
 * state.
 */
namespace RENLATIA.Rebar.Core.BreakFloor
{
    /// <summary>
    /// 断楼板钢筋计算
    /// </summary>
    internal interface IBreakFloorRebar
    {
        void CalculateBrakeFloorRebar();
    }
}
