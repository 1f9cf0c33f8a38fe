using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// Rotation quaternion (w + xi + yj + zk).
    /// </summary>
    [Serializable]
    public struct Quaternion
    {
        public double w;
        public double x;
        public double y;
        public double z;

        /// <summary>
        /// Quarter turn clockwise about Z (it takes X to -Y); its transpose turns a horizontal
        /// direction to its left-hand normal.
        /// </summary>
        public static Quaternion kXToZInvert = new Quaternion(Math.Sqrt(0.5), 0, 0, -Math.Sqrt(0.5));

        public Quaternion(double w, double x, double y, double z)
        {
            this.w = w;
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
