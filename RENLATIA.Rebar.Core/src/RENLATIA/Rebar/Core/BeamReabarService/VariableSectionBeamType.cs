/*
 * Tells a beam whose section varies at the top (1) from one whose section varies at the bottom
 * (2); the default 0 names neither.
 */
namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 变截面梁类型
    /// </summary>
    public enum VariableSectionBeamType
    {
        上部变截面 = 1,
        下部变截面 = 2,
    }
}
