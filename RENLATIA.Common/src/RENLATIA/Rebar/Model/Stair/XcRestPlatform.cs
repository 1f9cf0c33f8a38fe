namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 楼梯休息平台：由楼板或梁得到的平面范围、标高与厚度
    /// </summary>
    public class XcRestPlatform
    {
        /// <summary>
        /// 平台所依据的图元（楼板或梁）的ID
        /// </summary>
        public int BasePlatFormElementId { get; set; }

        /// <summary>
        /// 西边界（X 最小）
        /// </summary>
        public double Westing { get; set; }

        /// <summary>
        /// 东边界（X 最大）
        /// </summary>
        public double Easting { get; set; }

        /// <summary>
        /// 南边界（Y 最小）
        /// </summary>
        public double Southing { get; set; }

        /// <summary>
        /// 北边界（Y 最大）
        /// </summary>
        public double Northing { get; set; }

        /// <summary>
        /// 标高
        /// </summary>
        public double Elevation { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        public double Thickness { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// 长度
        /// </summary>
        public double Length { get; set; }
    }
}
