/*
 * Picks a node side: Left is 1, Right is 2 and All is 3; no member equals the default value 0.
 */
namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 节点方向
    /// </summary>
    public enum NodeDirection
    {
        Left = 1,
        Right = 2,
        All = 3,
    }
}
