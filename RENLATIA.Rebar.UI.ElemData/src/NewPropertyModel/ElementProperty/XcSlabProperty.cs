using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// 板的属性面板
    /// </summary>
    [DisplayName("板")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcSlabProperty : ElementCommonProperty
    {
        /// <summary>
        /// 类别
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("板的类别")]
        [Editor(typeof(SlabCategoryItemsSource), typeof(SlabCategoryItemsSource))]
        [ItemsSource(typeof(SlabCategoryItemsSource))]
        public string Category { get; set; }

        /// <summary>
        /// 厚度
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(3)]
        [DisplayName("厚度")]
        [Description("板的厚度")]
        [ReadOnly(true)]
        public int Thickness { get; set; }

        /// <summary>
        /// 上X方向钢筋
        /// </summary>

        [Category("基本属性")]
        [PropertyOrder(4)]
        [DisplayName("X方向面筋")]
        [Description("板的面筋X方向钢筋，配筋格式如：C8@200")]
        public string UpXRebar { get; set; }

        /// <summary>
        /// Y方向面筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(5)]
        [DisplayName("Y方向面筋")]
        [Description("板的面筋Y方向钢筋，配筋格式如：C8@200")]
        public string UpYRebar { get; set; }

        /// <summary>
        /// X方向底筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(6)]
        [DisplayName("X方向底筋")]
        [Description("板的X方向底筋，配筋格式如：C8@200")]
        public string DownXRebar { get; set; }

        /// <summary>
        /// Y方向底筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(7)]
        [DisplayName("Y方向底筋")]
        [Description("板的Y方向底筋，配筋格式如：C8@200")]
        public string DownYRebar { get; set; }

        /// <summary>
        /// x方向温度
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(8)]
        [DisplayName("X方向温度筋")]
        [Description("板的X方向温度筋")]
        public string XTempRebar { get; set; }

        /// <summary>
        /// y方向温度
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(9)]
        [DisplayName("Y方向温度筋")]
        [Description("板的Y方向温度筋")]
        public string YTempRebar { get; set; }

        /// <summary>
        /// 马凳筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(11)]
        [DisplayName("马凳筋设置")]
        [Description("板的马凳筋设置，配筋格式如：A8@1000*1000")]
        public string HorseStool { get; set; }

        /// <summary>
        /// 线形马凳筋方向
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(12)]
        [DisplayName("线形马凳筋方向")]
        [Description("板的线形马凳筋方向设置，提供两种方式")]
        [Editor(typeof(LineHorseItemsSource), typeof(LineHorseItemsSource))]
        [ItemsSource(typeof(LineHorseItemsSource))]
        public string XXMDJDirection { get; set; }

        /// <summary>
        /// 马凳筋是否替换上层钢筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(13)]
        [DisplayName("马凳筋是否替换面筋")]
        [Description("板的线形马凳筋方向设置，提供两种方式")]
        public bool ReplaceUpRebar { get; set; }

        /// <summary>
        /// 板拉筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(14)]
        [DisplayName("板拉筋")]
        [Description("设置板拉筋")]
        public string SlabLaj { get; set; }

        /// <summary>
        /// 其它钢筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(15)]
        [DisplayName("其它钢筋")]
        [Description("其它钢筋设置")]
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 顶部标高(m)
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(16)]
        [DisplayName("顶部标高(m)")]
        [Description("板的顶部标高")]
        [ReadOnly(true)]
        public double Level { get; set; }
    }
}
