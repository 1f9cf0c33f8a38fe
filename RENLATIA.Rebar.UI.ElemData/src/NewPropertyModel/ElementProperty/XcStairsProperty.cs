using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// 楼梯的属性面板
    /// </summary>
    [DisplayName("楼梯")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    public class XcStairsProperty : ElementCommonProperty
    {
        /// <summary>
        /// 类别
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("楼梯的类别")]
        [Editor(typeof(StairsTypeItemsSource), typeof(StairsTypeItemsSource))]
        [ItemsSource(typeof(StairsTypeItemsSource))]
        public string Category { get; set; }

        /// <summary>
        /// 楼梯上部纵筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(3)]
        [DisplayName("楼梯上部纵筋")]
        [Description("楼梯的上部纵筋，配筋格式如：C8@200")]
        public string UpLongBar { get; set; }

        /// <summary>
        /// 楼梯下部纵筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(4)]
        [DisplayName("楼梯下部纵筋")]
        [Description("楼梯的下部纵筋，配筋格式如：C8@200")]
        public string DownLongBar { get; set; }

        /// <summary>
        /// 楼梯分布筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(5)]
        [DisplayName("梯板分布筋")]
        [Description("楼梯的分布筋，配筋格式如：C8@200")]
        public string StairsSpread { get; set; }

        /// <summary>
        /// 其它钢筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(6)]
        [DisplayName("其它钢筋")]
        [Description("楼梯的其它钢筋")]
        public string OtherStirrup { get; set; }

        /// <summary>
        /// 计算设置
        /// </summary>
        [Browsable(false)]
        [Category("其他属性")]
        [PropertyOrder(0)]
        [DisplayName("计算设置")]
        [Description("构件说明暂无")]
        public string CalSetting { get; set; }

        /// <summary>
        /// 节点设置
        /// </summary>
        [Browsable(false)]
        [Category("其他属性")]
        [PropertyOrder(1)]
        [DisplayName("节点设置")]
        [Description("构件说明暂无")]
        public string NodeSetting { get; set; }

        /// <summary>
        /// 搭接设置
        /// </summary>
        [Browsable(false)]
        [Category("其他属性")]
        [PropertyOrder(2)]
        [DisplayName("搭接设置")]
        [Description("构件说明暂无")]
        public string LapSetting { get; set; }
    }
}
