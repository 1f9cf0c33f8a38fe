namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    using PropertyIItemsSource;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    /// <summary>
    /// 独立基础的自定义属性类
    /// </summary>
    [DisplayName("独立基础")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcIndependentProperty : ElementCommonProperty
    {
        #region "基本属性"
        /// <summary>
        /// 独立基础类别属性
        /// </summary>
        [DisplayName("类别")]
        [Description("独立基础类别")]
        [Category("基本属性")]
        [PropertyOrder(2)]
        [ItemsSource(typeof(IndependentTypeItemsSource))]
        [Editor(typeof(IndependentTypeItemsSource), typeof(IndependentTypeItemsSource))]
        public string Category { get; set; }
        /// <summary>
        /// 独立基础厚度属性
        /// </summary>
        [DisplayName("厚度")]
        [Description("独立基础厚度")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(3)]
        public int Thickness { get; set; }
        /// <summary>
        /// 主筋
        /// </summary>
        [DisplayName("主筋")]
        [Description("独立基础主筋，配筋格式如：A8@100")]
        [Category("基本属性")]
        [PropertyOrder(4)]
        public string MainRebar { get; set; }
        /// <summary>
        /// 分布筋
        /// </summary>
        [DisplayName("分布筋")]
        [Description("独立基础分布筋，配筋格式如：A8@100")]
        [Category("基本属性")]
        [PropertyOrder(5)]
        public string SpreadRebar { get; set; }
        /// <summary>
        /// 其它钢筋
        /// </summary>
        [DisplayName("其它钢筋")]
        [Description("独立基础其它钢筋")]
        [Category("基本属性")]
        [PropertyOrder(6)]
        public string OtherStirrup { get; set; }
        /// <summary>
        /// 独立基础顶部标高
        /// </summary>
        [DisplayName("顶部标高")]
        [Description("独立基础顶部标高")]
        [Category("基本属性")]
        [PropertyOrder(7)]
        public string TopLevel { get; set; }
        #endregion"基本属性"
    }
}
