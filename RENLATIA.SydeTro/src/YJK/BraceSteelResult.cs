namespace RENLATIA.YJK
{
    /// <summary>
    /// Holds the governing stress ratios of a steel brace check. Each Index property records the
    /// load case or position where the matching ratio was found.
    /// </summary>
    class BraceSteelResult
    {
        /// <summary>
        /// UC 截面验算最大应力比出处
        /// </summary>
        public int UcIndex { get; set; }

        /// <summary>
        /// UC 截面验算最大应力比
        /// </summary>
        public double Nu  { get; set; }

        /// <summary>
        /// UC 截面验算最大应力比
        /// </summary>
        public double Uc { get; set; }

        /// <summary>
        /// f1 变化值出处
        /// </summary>
        public int F1Index { get; set; }

        /// <summary>
        /// F1 截面验算最大应力比
        /// </summary>
        public double F1 { get; set; }

        /// <summary>
        /// f1 截面验算最大应力比
        /// </summary>
        public double f1 { get; set; }

        /// <summary>
        /// F2 变化值出处
        /// </summary>
        public int F2Index { get; set; }

        /// <summary>
        /// F2 截面验算最大应力比
        /// </summary>
        public double F2 { get; set; }

        /// <summary>
        /// f2 截面验算最大应力比
        /// </summary>
        public double f2 { get; set; }

        /// <summary>
        /// F3 变化值出处
        /// </summary>
        public int F3Index { get; set; }

        /// <summary>
        /// F3 截面验算最大应力比
        /// </summary>
        public double F3 { get; set; }

        /// <summary>
        /// f3 截面验算最大应力比
        /// </summary>
        public double f3 { get; set; }


    }
}
