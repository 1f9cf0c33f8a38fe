namespace RENLATIA.XcFramework.Component.Table
{
    /// <summary>
    /// 颜色对象
    /// </summary>
    public struct CColor
    {
        /// <summary>
        /// 红
        /// </summary>
        public byte R;
        /// <summary>
        /// 绿
        /// </summary>
        public byte G;
        /// <summary>
        /// 蓝
        /// </summary>
        public byte B;
        /// <summary>
        /// 初始化颜色
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        public CColor(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }
        /// <summary>
        /// Equal to default(CColor), so a LineStyle whose edge was never set also reports black.
        /// </summary>
        public static CColor Black
        {
            get
            {
                return new CColor(0, 0, 0);
            }
        }
        /// <summary>
        /// 字符串化
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns fixed guide text, not the channel values, so it cannot be used to tell
            // colours apart.
            return $"直接填写颜色从0 - 255";
        }

        /// <summary>
        /// 判断当前对象与目标是否相等
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(CColor other)
        {
            // Compares the three channels only.
            return other.R == this.R && other.G == this.G && other.B == this.B;
        }
    }
}
