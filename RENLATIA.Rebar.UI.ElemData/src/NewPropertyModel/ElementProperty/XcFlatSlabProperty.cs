namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    using PropertyIItemsSource;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    /// <summary>
    /// 平板的自定义属性类
    /// </summary>
    [DisplayName("板")]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    [CategoryOrder("公共属性", 0)]
    public class XcFlatSlabProperty : ElementCommonProperty
    {
        #region "基本属性"

        /// <summary>
        /// 板的类别属性
        /// </summary>
        [Description("板的类别")]
        [DisplayName("类别")]
        [Category("基本属性")]
        [PropertyOrder(2)]
        [ItemsSource(typeof(SlabCategoryItemsSource))]
        [Editor(typeof(SlabCategoryItemsSource), typeof(SlabCategoryItemsSource))]
        public string Category { get; set; }
        /// <summary>
        /// 板的厚度
        /// </summary>
        [Description("板的厚度")]
        [DisplayName("厚度")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(3)]
        public int Thickness { get; set; }
        /// <summary>
        /// X方向上面筋
        /// </summary>
        [DisplayName("X方向面筋")]
        [Description("板的面筋X方向钢筋，配筋格式如：C8@200")]
        [Category("基本属性")]
        [PropertyOrder(4)]
        public string UpXRebar { get; set; }
        /// <summary>
        /// Y方向上面筋属性
        /// </summary>
        [DisplayName("Y方向面筋")]
        [Description("板的面筋Y方向钢筋，配筋格式如：C8@200")]
        [Browsable(false)]
        [Category("基本属性")]
        [PropertyOrder(5)]
        public string UpYRebar { get; set; }
        /// <summary>
        /// X方向下底筋属性
        /// </summary>
        [DisplayName("X方向底筋")]
        [Description("板的X方向底筋，配筋格式如：C8@200")]
        [Browsable(false)]
        [Category("基本属性")]
        [PropertyOrder(6)]
        public string DownXRebar { get; set; }
        /// <summary>
        /// Y方向下底筋
        /// </summary>
        [DisplayName("Y方向底筋")]
        [Description("板的Y方向底筋，配筋格式如：C8@200")]
        [Browsable(false)]
        [Category("基本属性")]
        [PropertyOrder(7)]
        public string DownYRebar { get; set; }
        /// <summary>
        /// 马凳设置属性
        /// </summary>
        [DisplayName("马凳筋设置")]
        [Description("板的马凳筋设置，配筋格式如：A8@1000*1000")]
        [Browsable(false)]
        [Category("基本属性")]
        [PropertyOrder(11)]
        public string HorseStool { get; set; }  
        /// <summary>
        /// 线形马凳筋方向设置
        /// </summary>        
        [DisplayName("线形马凳筋方向")]
        [Description("板的线形马凳筋方向设置，提供两种方式")]
        [Browsable(false)]
        [Category("基本属性")]
        [PropertyOrder(12)]
        [ItemsSource(typeof(LineHorseItemsSource))]
        [Editor(typeof(LineHorseItemsSource), typeof(LineHorseItemsSource))]
        public string XXMDJDirection { get; set; }
        /// <summary>
        /// 其它钢筋属性
        /// </summary>
        [DisplayName("其它钢筋")]
        [Description("构件说明暂无")]
        [Browsable(false)]
        [Category("基本属性")]
        [PropertyOrder(13)]
        public string OtherStirrup { get; set; }
        /// <summary>
        /// 板顶部标高
        /// </summary>
        [DisplayName("顶部标高(m)")]
        [Description("板的顶部标高")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(14)]
        public double Level { get; set; }
        #endregion

        #region“其他属性”
        /// <summary>
        /// 计算设置属性
        /// </summary>
        [DisplayName("计算设置")]
        [Description("钢筋节点的参数")]
        [Browsable(false)]
        [PropertyOrder(0)]
        [Category("其他属性")]
        public string CalSetting { get; set; }
        /// <summary>
        /// 节点设置属性
        /// </summary>
        [DisplayName("节点设置")]
        [Description("钢筋的节点设置")]
        [Browsable(false)]
        [PropertyOrder(1)]
        [Category("其他属性")]
        public string NodeSetting { get; set; }
        /// <summary>
        /// 搭接设置属性
        /// </summary>
        [DisplayName("搭接设置")]
        [Description("钢筋的搭接设置")]
        [Browsable(false)]
        [PropertyOrder(2)]
        [Category("其他属性")]
        public string LapSetting { get; set; }
        #endregion
    }
}
