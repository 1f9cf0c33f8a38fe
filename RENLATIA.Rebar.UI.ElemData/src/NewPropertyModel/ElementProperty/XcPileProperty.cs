namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    using PropertyIItemsSource;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    /// <summary>
    /// 桩的自定义属性类
    /// </summary>
    [DisplayName("桩")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcPileProperty : ElementCommonProperty
    {
        #region"基本属性"  
        /// <summary>
        /// 桩的类别
        /// </summary>
        [DisplayName("类别")]
        [Description("桩的类别")]
        [Category("基本属性")]
        [PropertyOrder(2)]
        [ItemsSource(typeof(PileTypeItemsSource))]
        [Editor(typeof(PileTypeItemsSource), typeof(PileTypeItemsSource))]
        public string Category { get; set; }  
        /// <summary>
        /// 桩的边长或者直径
        /// </summary>
        [DisplayName("边长或直径")]
        [Description("桩的变成或直径")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(3)]
        public int DiameterOrEdge { get; set; }
        /// <summary>
        /// 桩的长纵筋
        /// </summary>
        [DisplayName("长纵筋")]
        [Description("桩的长纵筋，配筋格式如：3C14")]
        [Category("基本属性")]
        [PropertyOrder(4)]
        public string LongVerticalRebar { get; set; }
        /// <summary>
        /// 桩的短纵筋
        /// </summary>
        [DisplayName("短纵筋")]
        [Description("桩的短纵筋，配筋格式如：3C14")]
        [Category("基本属性")]
        [PropertyOrder(5)]
        public string ShortVerticalRebar { get; set; }
        /// <summary>
        /// 桩的短纵筋长度
        /// </summary>
        [DisplayName("短纵筋长度")]
        [Description("桩的短纵筋长度")]
        [Category("基本属性")]
        [PropertyOrder(6)]
        public string ShortRebarlenght { get; set; }
        /// <summary>
        /// 桩的螺旋筋
        /// </summary>
        [DisplayName("螺旋筋")]
        [Description("桩的螺旋筋，配筋格式如：A8@100/200")]
        [Category("基本属性")]
        [PropertyOrder(7)]
        public string SpiralRebar { get; set; }
        /// <summary>
        /// 桩的环筋
        /// </summary>
        [DisplayName("环筋")]
        [Description("桩的环筋，配筋格式如：A8@500")]
        [Category("基本属性")]
        [PropertyOrder(8)]
        public string LoopRebar { get; set; }
        /// <summary>
        /// 其它钢筋
        /// </summary>
        [DisplayName("其它钢筋")]
        [Description("桩的其它钢筋")]
        [Category("基本属性")]
        [PropertyOrder(9)]
        public string OtherStirrup { get; set; }
        /// <summary>
        /// 桩顶部标高
        /// </summary>
        [DisplayName("顶部标高")]
        [Description("桩的顶部标高")]
        [Category("基本属性")]
        [PropertyOrder(10)]
        public string TopLevel { get; set; }
        #endregion
    }
}
