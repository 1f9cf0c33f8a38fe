namespace RENLATIA.Rebar.UI.Model.DataModel.Setting
{
    /// <summary>
    /// 材料类型设置（损耗设置中与钢筋计算有关的各项）
    /// </summary>
    public class XcMaterialTypeInfo
    {
        /// <summary>
        /// 钢筋定尺长度
        /// </summary>
        public double BarLen { get; set; }

        /// <summary>
        /// 钢筋重量上调
        /// </summary>
        public double SteelWeightingUp { get; set; }

        /// <summary>
        /// 钢筋重量下调
        /// </summary>
        public double SteelWeightingDown { get; set; }

        /// <summary>
        /// 锚固长度上调
        /// </summary>
        public double AnchoringLengthUp { get; set; }

        /// <summary>
        /// 锚固长度下调
        /// </summary>
        public double AnchoringLengthDown { get; set; }

        /// <summary>
        /// 搭接长度
        /// </summary>
        public double LapLength { get; set; }
    }
}
