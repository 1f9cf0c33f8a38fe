using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// 筏板的属性面板
    /// </summary>
    [DisplayName("筏板")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcFoundationSlabProperty : XcSlabProperty
    {
        /// <summary>
        /// 类别
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("筏板的类别")]
        [Editor(typeof(RaftSlabCategoryItemsSource), typeof(RaftSlabCategoryItemsSource))]
        [ItemsSource(typeof(RaftSlabCategoryItemsSource))]
        public string Category { get; set; }




        /// <summary>
        /// X方向中层筋
        /// </summary>

        [Category("基本属性")]
        [PropertyOrder(8)]
        [DisplayName("X方向中层筋")]
        [Description("筏基的X方向中层筋，配筋格式如：C8@200")]
        public string XCenterRebar { get; set; }

        /// <summary>
        /// Y方向中层筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(9)]
        [DisplayName("Y方向中层筋")]
        [Description("筏基的Y方向中层筋，配筋格式如：C8@200")]
        public string YCenterRebar { get; set; }

        /// <summary>
        /// 筏板侧面纵筋
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(10)]
        [DisplayName("筏板侧面纵筋")]
        [Description("筏板的侧面纵筋")]
        public string RaftSideRebar { get; set; }
    }
}
