namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    using PropertyIItemsSource;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    /// <summary>
    /// 承台的自定义属性类
    /// </summary>
    [DisplayName("承台")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcCushionCapProperty : ElementCommonProperty
    {
        #region"基本属性"
        /// <summary>
        /// 承台类别属性
        /// </summary>
        [DisplayName("类别")]
        [Description("承台的类别")]
        [Category("基本属性")]
        [PropertyOrder(2)]
        [ItemsSource(typeof(CushionCapTypeItemsSource))]
        [Editor(typeof(CushionCapTypeItemsSource), typeof(CushionCapTypeItemsSource))]
        public string Category { get; set; }
        /// <summary>
        /// 承台厚度属性
        /// </summary>
        [DisplayName("厚度")]
        [Description("承台的厚度")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(3)]
        public int Thickness { get; set; }
    
        /// <summary>
        /// 承台底部X向钢筋
        /// </summary>
        [DisplayName("底部X向钢筋")]
        [Description("承台的底部X向钢筋，配筋格式如：C16@150")]
        [Category("基本属性")]
        [PropertyOrder(5)]
        public string LateralStirrupRebar { get; set; }
        /// <summary>
        ///承台底部Y向钢筋
        /// </summary>
        [DisplayName("底部Y向钢筋")]
        [Description("承台的底部Y向钢筋，配筋格式如：C16@150")]
        [Category("基本属性")]
        [PropertyOrder(6)]
        public string ParallelRebar { get; set; }

        /// <summary>
        /// 承台顶部X向钢筋
        /// </summary>
        [DisplayName("顶部X向钢筋")]
        [Description("承台的顶部X向钢筋，配筋格式如：C16@150")]
        [Category("基本属性")]
        [PropertyOrder(7)]
        [Browsable(true)]
        public string LateralPullRebar { get; set; }
        /// <summary>
        ///承台顶部Y向钢筋
        /// </summary>
        [DisplayName("顶部Y向钢筋")]
        [Description("承台的顶部Y向钢筋，配筋格式如：C16@150")]
        [Category("基本属性")]
        [PropertyOrder(8)]
        public string RingBottomRebar { get; set; }
        /// <summary>
        /// 承台的环形箍筋
        /// </summary>
        [DisplayName("环形箍筋")]
        [Description("承台的环形箍筋，配筋格式如：A8@100")]
        [Category("基本属性")]
        [PropertyOrder(9)]
        public string RingRebar { get; set; }
        /// <summary>
        /// 其它的钢筋
        /// </summary>
        [DisplayName("其它钢筋")]
        [Description("承台的其它钢筋")]
        [Category("基本属性")]
        [PropertyOrder(10)]
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 承台顶部标高
        /// </summary>
        [DisplayName("顶部标高")]
        [Description("承台的顶部标高")]
        [Category("基本属性")]
        [PropertyOrder(11)]
        public double TopLevel { get; set; }
        #endregion"基本属性"
    }
}
