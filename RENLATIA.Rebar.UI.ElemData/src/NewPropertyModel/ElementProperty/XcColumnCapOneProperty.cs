/*
 * Describes a single-stage column cap for the Xceed PropertyGrid, using attributes to group and
 * order its properties, with a dropdown for the category and a read-only thickness.
 */
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    [DisplayName("柱帽")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcColumnCapOneProperty: ElementCommonProperty
    {
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("柱帽的类别")]
        [ItemsSource(typeof(ColumnCapTypeItemsSource))]
        [Editor(typeof(ColumnCapTypeItemsSource), typeof(ColumnCapTypeItemsSource))]
        public string Category { get; set; }

        /// <summary>
        /// Thickness is an int, unlike the double dimensions on the beam. The grid shows it but
        /// does not allow edits.
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(3)]       
        [ReadOnly(true)]
        [DisplayName("厚度")]
        [Description("柱帽的厚度")]
        public int Thickness { get; set; }        

        [Category("基本属性")]
        [PropertyOrder(5)]
        [DisplayName("X方向受力筋")]
        [Description("柱帽的X方向受力筋，配筋格式如：C12@120")]
        public string XDirectionCarryRebar { get; set; }

        [Category("基本属性")]
        [PropertyOrder(6)]
        [DisplayName("Y方向受力筋")]
        [Description("柱帽的Y方向受力筋，配筋格式如：C12@120")]
        public string YDirectionCarryRebar { get; set; }

        [Category("基本属性")]
        [PropertyOrder(7)]
        [DisplayName("封闭箍筋")]
        [Description("柱帽的封闭箍筋，配筋格式如：C12@120")]
        public string CloseStirrupRebar { get; set; }

        /// <summary>
        /// PropertyOrder jumps from 7 to 11. Because the grid sorts by value, the gap only keeps
        /// OtherStirrup last, which matches its position in the two-stage cap.
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(11)]
        [DisplayName("其它钢筋")]
        [Description("一阶柱帽的其它钢筋")]
        public string OtherStirrup { get; set; }
    }
}
