namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    using PropertyIItemsSource;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    /// <summary>
    /// 条形基础的自定义属性类
    /// </summary>
    [DisplayName("条形基础")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcFoundationStripProerty : ElementCommonProperty
    {
        #region "基本属性"
        /// <summary>
        /// 条形基础类别属性
        /// </summary>
        [DisplayName("类别")]
        [Description("条形基础的类别")]
        [Category("基本属性")]
        [PropertyOrder(2)]
        [ItemsSource(typeof(StripFoundationTypeItemsSource))]
        [Editor(typeof(StripFoundationTypeItemsSource), typeof(StripFoundationTypeItemsSource))]
        public string Category { get; set; }
        /// <summary>
        /// 条形基础厚度属性
        /// </summary>
        [DisplayName("厚度")]
        [Description("条形基础的厚度")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(3)]
        public int Thickness { get; set; }
        /// <summary>
        /// 主筋
        /// </summary>
        [DisplayName("主筋")]
        [Description("条形基础的主筋")]
        [Category("基本属性")]
        [PropertyOrder(4)]
        public string MainRebar { get; set; }
        /// <summary>
        /// 分布筋
        /// </summary>
        [DisplayName("分布筋")]
        [Description("条形基础的分布筋")]
        [Category("基本属性")]
        [PropertyOrder(5)]
        public string SpreadRebar { get; set; }
        /// <summary>
        /// 其它钢筋
        /// </summary>
        [DisplayName("其它钢筋")]
        [Description("条形基础的其它钢筋")]
        [Category("基本属性")]
        [PropertyOrder(6)]
        public string OtherStirrup { get; set; }
        /// <summary>
        /// 条形基础顶部标高
        /// </summary>
        [DisplayName("顶部标高")]
        [Description("条形基础的顶部标高")]
        [Category("基本属性")]
        [PropertyOrder(7)]
        public string TopLevel { get; set; }
        #endregion"基本属性"
    }
}
