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
        /// <summary>
        /// 是否有效：为真时可填写其他钢筋长度
        /// </summary>
        public bool veceffective { get; set; }
        /// <summary>
        /// 对话框结果：确定为真，取消为假
        /// </summary>
        public bool DialogResult { get; set; }
        /// <summary>
        /// 其他钢筋长度
        /// </summary>
        public int otherrebarLen { get; set; }
        /// <summary>
        /// 是否布置分布筋（是/否）
        /// </summary>
        public string PlaceMent { get; set; }
        /// <summary>
        /// 是否单边发射
        /// </summary>
        public bool IsSignleSideEmit { get; set; }
        /// <summary>
        /// 左上长度
        /// </summary>
        public int leftup { get; set; }
        /// <summary>
        /// 右下长度
        /// </summary>
        public int rightdown { get; set; }
        /// <summary>
        /// 是否特别顺序（倒梯形）
        /// </summary>
        public bool IsTeBieShunXu { get; set; }
        /// <summary>
        /// 形状类型
        /// </summary>
        public string RadioType { get; set; }
        /// <summary>
        /// 是否自动生成延伸弧1
        /// </summary>
        public bool IsAutoCreateExtendArc1 { get; set; }
        /// <summary>
        /// 是否自动生成延伸弧2
        /// </summary>
        public bool IsAutoCreateExtendArc2 { get; set; }
        /// <summary>
        /// 是否自动生成延伸弧3
        /// </summary>
        public bool IsAutoCreateExtendArc3 { get; set; }
        /// <summary>
        /// 是否自动生成延伸弧4
        /// </summary>
        public bool IsAutoCreateExtendArc4 { get; set; }
        
    }
}
