namespace RENLATIA.SydeTro.Column
{
    /// <summary>
    /// Axial compression ratio limits (轴压比) of wall limbs by seismic grade (抗震等级). A grade
    /// without a limit (四级, 非抗震, unknown) gives 100, which no ratio reaches.
    /// </summary>
    public static class STColumnUt
    {
        /// <summary>
        /// 加强区: the largest ratio at which constructional boundary members suffice, 0.2 for 特一级
        /// and 一级, 0.3 for 二级 and 三级 (GB 50011 table 6.4.5-1, 7 and 8 degrees).
        /// </summary>
        public static double 配筋设计加强区两肢轴压比(string grade)
        {
            switch (grade)
            {
                case "特一级":
                case "一级":
                    return 0.2;
                case "二级":
                case "三级":
                    return 0.3;
                default:
                    return 100;
            }
        }

        /// <summary>
        /// 常规区: the limit of the ratio of a wall limb, 0.5 for 特一级 and 一级, 0.6 for 二级 and 三级
        /// (GB 50011 6.4.2, 7 and 8 degrees).
        /// </summary>
        public static double 配筋设计常规区两肢轴压比(string grade)
        {
            switch (grade)
            {
                case "特一级":
                case "一级":
                    return 0.5;
                case "二级":
                case "三级":
                    return 0.6;
                default:
                    return 100;
            }
        }
    }
}
