namespace RENLATIA.SydeTro.Column.Cross
{
    /// <summary>
    /// Keys of the dimensions of a cross-shaped column section in STColumnCCross.Args.
    /// </summary>
    public static class CrossShapeSectionArgNames
    {
        /// <summary>横肢宽</summary>
        public const string WIDTH_TO = "WIDTH_TO";
        /// <summary>竖肢宽</summary>
        public const string WIDTH_VE = "WIDTH_VE";
        /// <summary>上肢长</summary>
        public const string HEIGHT_TO = "HEIGHT_TO";
        /// <summary>下肢长</summary>
        public const string HEIGHT_BO = "HEIGHT_BO";
        /// <summary>左肢长</summary>
        public const string HEIGHT_LE = "HEIGHT_LE";
        /// <summary>右肢长</summary>
        public const string HEIGHT_RI = "HEIGHT_RI";
        /// <summary>总高</summary>
        public const string HEIGHT = "HEIGHT";
        /// <summary>总宽</summary>
        public const string WIDTH = "WIDTH";
    }
}
