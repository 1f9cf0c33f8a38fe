using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// 墙的属性面板
    /// </summary>
    [DisplayName("墙")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcWallProperty : ElementCommonProperty
    {
        /// <summary>
        /// 类别
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("墙的类别")]
        [Editor(typeof(WallCategoryItemsSource), typeof(WallCategoryItemsSource))]
        [ItemsSource(typeof(WallCategoryItemsSource))]
        public string Category { get; set; }


        /// <summary>
        /// 厚度
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(3)]
        [DisplayName("厚度")]
        [Description("墙的厚度")]
        public int Thickness { get; set; }


        /// <summary>
        /// 水平钢筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(4)]
        [DisplayName("水平分布筋")]
        [Description("墙的水平分布筋，配筋格式如：C8@200(2)")]
        public string HorRebar { get; set; }

        /// <summary>
        /// 垂直钢筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(5)]
        [DisplayName("垂直分布筋")]
        [Description("墙的垂直分布筋，配筋格式如：C8@200(2)")]
        public string VerRebar { get; set; }

        /// <summary>
        /// 拉筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(6)]
        [DisplayName("拉筋")]
        [Description("墙的拉筋，配筋格式如：A6@600*600")]
        public string PullBar { get; set; }

        /// <summary>
        /// 拉筋是否加密
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(7)]
        [DisplayName("拉筋是否加密")]
        [Description("这里设置拉筋是否有加密，默认拉筋是没有加密的")]
        [Editor(typeof(CheckBoxEditor),typeof(CheckBoxEditor))]
        public bool LajEncryption { get; set; }

        /// <summary>
        /// 左(下)拉筋加密区
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(8)]
        [DisplayName("左(下)拉筋加密区")]
        [Description("墙的左(下)拉筋加密区，配筋信息如：5C10@200")]
        public string LeftDownEncryption { get; set; }

        /// <summary>
        /// 右(上)拉筋加密区
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(9)]
        [DisplayName("右(上)拉筋加密区")]
        [Description("墙的右(上)拉筋加密区，配筋信息如：5C10@200")]
        public string RightUpEncryption { get; set; }

        /// <summary>
        /// 其它钢筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(11)]
        [DisplayName("其它钢筋")]
        [Description("其它钢筋")]
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 底部标高(m)
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(12)]
        [DisplayName("底部标高")]
        [Description("墙的底部标高")]
        [ReadOnly(true)]
        public double DownLevel { get; set; }

        /// <summary>
        /// 顶部标高(m)
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(13)]
        [DisplayName("顶部标高")]
        [Description("墙的顶部标高")]
        [ReadOnly(true)]
        public double UpLevel { get; set; }

    }
}
