namespace RENLATIA.YJK
{
    /// <summary>
    /// The steel section choices of the main import form, as the user sets them.
    /// </summary>
    class MainFormSettings
    {
        public string 型钢截面类型 { get; set; }
        public string 薄壁截面类型 { get; set; }
        public string 高宽比标志 { get; set; }
        public string 主轴类型 { get; set; }
        public string 连接件 { get; set; }
        public string 连接宽 { get; set; }
        public string 连接厚 { get; set; }
        public string CostDescriptor { get; set; }
    }
}
