namespace RENLATIA.Rebar.UI.ViewModel
{
    /// <summary>
    /// 板钢筋发射模型
    /// </summary>
    public class SlabEmitModel
    {
        /// <summary>
        /// 钢筋信息
        /// </summary>
        public string RebarMessate { get; set; }
        /// <summary>
        /// 布局方式
        /// </summary>
        public string LayoutStyle { get; set; }
        /// <summary>
        /// 左下钢筋长度
        /// </summary>
        public double Left_Down_Distance { get; set; }
        /// <summary>
        /// 右上钢筋长度
        /// </summary>
        public double Right_Up_distance { get; set; }
        /// <summary>
        /// 是否添加梯形区钢筋
        /// </summary>
        public bool IsCreateDistribute { get; set; }
        
    }
}
