/*
 * Describes a beam for display and editing in an Xceed WPF PropertyGrid, where the attributes
 * decide how each property appears. Class-level CategoryOrder fixes the order of the groups,
 * Category puts each property in a group, PropertyOrder sorts properties within their group, and
 * ReadOnly(true) lets the grid show a value without letting the user edit it. Rebar entries are
 * plain strings in the notation shown in each Description, and nothing here parses or checks them.
 */
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;

namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    /// <summary>
    /// DisplayName on the class is the title the grid shows for the object. The CategoryOrder
    /// values 0 to 3 only rank the groups against each other.
    /// </summary>
    [DisplayName("梁")]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("原位标注属性", 2)]
    [CategoryOrder("其他属性", 3)]
    public class XcBeamProperty : ElementCommonProperty
    {
        [Category("基本属性")]
        [PropertyOrder(2)]
        [DisplayName("类别")]
        [Description("梁的类别")]
        [ItemsSource(typeof(BeamCategoryItemsSource))]
        [Editor(typeof(BeamCategoryItemsSource), typeof(BeamCategoryItemsSource))]
        public string Category { get; set; }

        /// <summary>
        /// Width and height are read-only in the grid but keep public setters, so code can still
        /// assign them. These labels give millimetres, while StartLevel and EndLevel below are in
        /// metres.
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(3)]
        [ReadOnly(true)]
        [DisplayName("截面宽度(mm)")]
        [Description("梁的截面宽度")]
        public double SecBSide { get; set; }

        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(4)]
        [DisplayName("截面高度(mm)")]
        [Description("梁的截面高度")]
        public double SecHSide { get; set; }

        /// <summary>
        /// StepNum is a string, not a number, so the grid accepts any text for it.
        /// </summary>
        [Category("基本属性")]
        [PropertyOrder(5)]
        [DisplayName("跨序号")]
        [Description("梁的跨序号")]
        public string StepNum { get; set; }

        [Category("基本属性")]
        [PropertyOrder(6)]
        [DisplayName("上部纵筋")]
        [Description("梁的上部纵筋，配筋格式如：2C22")]
        public string UpLongBar { get; set; }

        [Category("基本属性")]
        [PropertyOrder(7)]
        [DisplayName("下部纵筋")]
        [Description("梁的下部纵筋，配筋格式如：2C22")]
        public string DownLongBar { get; set; }

        [Category("基本属性")]
        [PropertyOrder(8)]
        [DisplayName("箍筋")]
        [Description("梁的箍筋，配筋格式如：C8@100(2)或者C8@100/200(2)")]
        public string Stirrup { get; set; }

        [Category("基本属性")]
        [PropertyOrder(9)]
        [DisplayName("侧面构造或抗扭筋")]
        [Description("梁的腰筋，配筋格式如：G4C12或者N4C12")]
        public string StructureOrTorsion { get; set; }

        [Category("基本属性")]
        [PropertyOrder(10)]
        [DisplayName("其他箍筋")]
        [Description("梁的其它钢筋")]
        public string OtherStirrup { get; set; }

        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(11)]
        [DisplayName("起点标高(m)")]
        [Description("梁的起点标高")]
        public double StartLevel { get; set; }

        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(12)]
        [DisplayName("终点标高(m)")]
        [Description("梁的终点标高")]
        public double EndLevel { get; set; }

        #region 原位标注编辑属性
        /// <summary>
        /// PropertyOrder starts again at 0 here because ordering applies within each category, so 0
        /// to 7 rank the annotation properties only among themselves.
        /// </summary>
        [Category("原位标注属性")]
        [PropertyOrder(0)]
        [DisplayName("左支座筋")]
        [Description("梁的左支座筋，配筋格式如：2C25")]
        public string LeftSupportBar { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(1)]
        [DisplayName("右支座筋")]
        [Description("梁的右支座筋，配筋格式如：2C25")]
        public string RightSupportBar { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(2)]
        [DisplayName("跨中钢筋")]
        [Description("梁的跨中钢筋，配筋格式如：配筋格式如：2C22")]
        public string StepMiddleRebar { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(3)]
        [DisplayName("下部纵筋(原位标注)")]
        [Description("梁的下部纵筋(原位标注),配筋格式如：2C22")]
        public string NormalPosDownLongBar { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(4)]
        [DisplayName("截面尺寸")]
        [Description("梁的截面尺寸")]
        public string SectionSize { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(5)]
        [DisplayName("斜筋-暗撑")]
        [Description("梁的斜筋和暗撑设置")]
        public string OppAngleRebar { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(6)]
        [DisplayName("腰筋(原位标注)")]
        [Description("梁的腰筋(原位标注)")]
        public string NormalPosWaist { get; set; }

        [Category("原位标注属性")]
        [PropertyOrder(7)]
        [DisplayName("箍筋(原位标注)")]
        [Description("梁的箍筋(原位标注)")]
        public string NormalPosStirrup { get; set; }
        #endregion
    }
}
