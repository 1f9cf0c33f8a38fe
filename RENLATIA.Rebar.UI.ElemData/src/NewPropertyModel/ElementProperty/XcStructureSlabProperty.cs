using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// 结构板的属性面板
    /// </summary>
    [DisplayName("板")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("其他属性", 2)]
    public class XcStructureSlabProperty : XcSlabProperty
    {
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


    }
}
