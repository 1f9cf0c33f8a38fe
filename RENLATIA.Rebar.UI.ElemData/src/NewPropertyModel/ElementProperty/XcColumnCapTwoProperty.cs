/*
 * Describes a two-stage column cap for the Xceed PropertyGrid, using the same category layout as
 * the single-stage cap. It adds a second set of X, Y and closed-stirrup bars at orders 8 to 10, so
 * the first-stage set stays at 5 to 7 and OtherStirrup stays last at 11.
 */
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// The title 柱帽 is the same as on XcColumnCapOneProperty, so the grid header alone does not
    /// show which kind of cap is being edited.
    /// </summary>
    [DisplayName("柱帽")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcColumnCapTwoProperty: ElementCommonProperty
    {
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("二阶托板类别")]
        [ItemsSource(typeof(ColumnCapTypeItemsSource))]
        [Editor(typeof(ColumnCapTypeItemsSource), typeof(ColumnCapTypeItemsSource))]
        public string Category { get; set; }

        [Category("基本属性")]
        [PropertyOrder(3)]
        [ReadOnly(true)]
        [DisplayName("厚度")]
        [Description("二阶托板厚度")]
        public int Thickness { get; set; }

        [Category("基本属性")]
        [PropertyOrder(5)]
        [DisplayName("X方向受力筋")]
        [Description("二阶托板的第一阶X方向受力筋，配筋格式如：C14@140")]
        public string XDirectionCarryRebar { get; set; }

        [Category("基本属性")]
        [PropertyOrder(6)]
        [DisplayName("Y方向受力筋")]
        [Description("二阶托板的第一阶Y方向受力筋，配筋格式如：C14@140")]
        public string YDirectionCarryRebar { get; set; }

        [Category("基本属性")]
        [PropertyOrder(7)]
        [DisplayName("封闭箍筋")]
        [Description("二阶托板的第一阶封闭箍筋，配筋格式如：C14@140")]
        public string CloseStirrupRebar { get; set; }

        /// <summary>
        /// This label repeats the one at order 5, and the Y and closed-stirrup labels below also
        /// repeat. Only the order and the Description, which names the second stage, tell the two
        /// sets apart in the grid.
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(8)]
        [DisplayName("X方向受力筋")]
        [Description("二阶托板的第二阶X方向受力筋，配筋格式如：C14@140")]
        public string XDirectionCarryRebar2 { get; set; }

        [Category("基本属性")]
        [PropertyOrder(9)]
        [DisplayName("Y方向受力筋")]
        [Description("二阶托板的第二阶Y方向受力筋，配筋格式如：C14@140")]
        public string YDirectionCarryRebar2 { get; set; }

        [Category("基本属性")]
        [PropertyOrder(10)]
        [DisplayName("封闭箍筋")]
        [Description("二阶托板的第二阶封闭箍筋，配筋格式如：C14@140")]
        public string CloseStirrupRebar2 { get; set; }

        [Category("基本属性")]
        [PropertyOrder(11)]
        [DisplayName("其它钢筋")]
        [Description("二阶托板的其它钢筋")]
        public string OtherStirrup { get; set; }
    }
}
