/*
 * Signed values: Right is −1, Left is +1, and On is 0, the default.
 */
namespace RENLATIA.SydeTro.Rebar.R3D
{
    public enum RHookOrientation
    {
        Right = -1,

        Left = 1,

        /// <summary>
        /// 朝上：弯钩不偏向任何一侧
        /// </summary>
        On = 0,
    }
}
