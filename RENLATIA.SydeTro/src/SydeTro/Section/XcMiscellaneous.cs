/*
 * Finds the centre of a rectangle from its corners, taken in order, as the midpoint of corners 0
 * and 2.
 */
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Section
{
    /// <summary>
    /// 截面轮廓用的小工具
    /// </summary>
    public static class XcMiscellaneous
    {
        /// <summary>
        /// 矩形角点的中心：对角两点的中点
        /// </summary>
        public static GePoint3d MidOfRect(GePoint3d[] corners)
        {
            return new GePoint3d((corners[0].X + corners[2].X) / 2.0, (corners[0].Y + corners[2].Y) / 2.0, (corners[0].Z + corners[2].Z) / 2.0);
        }
    }
}
