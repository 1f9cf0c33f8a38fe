/*
 * Describes an element's common data for display and editing in an Xceed WPF PropertyGrid. Each
 * property's attributes set its label, its description, its category group, its position within
 * that group and whether it is read-only. Seismic and Conc get their drop-down choices from
 * SeismicItemsSource and ConcItemsSource, and the base class XcValidationModel is what the grid
 * binds through.
 */
using System.ComponentModel;
using System.Windows;
using Autodesk.Revit.DB;
using RENLATIA.Common.Model;
using RENLATIA.Rebar.UI.ElemData.DataValidation;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel
{
    /// <summary>
    /// 有关构件的公共属性
    /// </summary>
    public class ElementCommonProperty : XcValidationModel
    {
        /// <summary>
        /// Name and ElemId are ReadOnly(true), so the grid shows them without an editor, while
        /// NumberName, Cover and the drop-down properties stay editable. PropertyOrder numbers
        /// start again at 0 in each category: Name here, ElemId under 公共属性 and CalSetting under
        /// 其他属性. Each number orders a property only among the members of its own group.
        /// </summary>
        [DisplayName("名称")]
        [Description("构件的名称")]
        [ReadOnly(true)]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(0)]
        [Category("基本属性")]
        public string Name { get; set; }
        /// <summary>
        /// 构件的编号
        /// </summary>
        [DisplayName("编号")]
        [Description("构件的编号")]
        [Category("基本属性")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(1)]
        public string NumberName { get; set; }
        /// <summary>
        /// 构件的id
        /// </summary>
        [DisplayName("构件ID")]
        [Description("构件的ID")]
        [ReadOnly(true)]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(0)]
        [Category("公共属性")]
        public int ElemId { get; set; }
        /// <summary>
        /// 抗震等级
        /// </summary>
        [Description("结构的抗震等级")]
        [Editor(typeof(SeismicItemsSource), typeof(SeismicItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(SeismicItemsSource))]
        [DisplayName("抗震等级")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(1)]
        [Category("公共属性")]
        public string Seismic { get; set; }
        /// <summary>
        /// 混凝土等级
        /// </summary>
        [Description("钢筋的强度等级")]
        [Editor(typeof(ConcItemsSource), typeof(ConcItemsSource))]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ItemsSource(typeof(ConcItemsSource))]
        [DisplayName("强度等级")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(2)]
        [Category("公共属性")]
        public string Conc { get; set; }
        /// <summary>
        /// 保护层厚度
        /// </summary>
        [DisplayName("钢筋保护层")]
        [Description("钢筋的保护层厚度")]
        [Category("公共属性")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(3)]
        public int Cover { get; set; }
        /// <summary>
        /// CalSetting, NodeSetting and LapSetting are plain strings with no Editor or ItemsSource
        /// attribute, so the grid edits them as free text. Browsable(true) is the default value and
        /// keeps them listed like the other properties.
        /// </summary>
        [Description("钢筋节点的参数")]
        [Browsable(true)]
        [DisplayName("计算设置")]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(0)]
        [Category("其他属性")]
        public string CalSetting { get; set; }
        /// <summary>
        /// 钢筋节点类型
        /// </summary>
        [DisplayName("节点设置")]
        [Description("钢筋的节点设置")]
        [Browsable(true)]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(1)]
        [Category("其他属性")]
        public string NodeSetting { get; set; }

        /// <summary>
        /// 钢筋搭接类型
        /// </summary>
        [DisplayName("搭接设置")]
        [Description("钢筋的搭接设置")]
        [Category("其他属性")]
        [Browsable(true)]
        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.PropertyOrderAttribute(2)]
        public string LapSetting { get; set; }
    }
}
