namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.ElementProperty
{
    using System.ComponentModel;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
    using PropertyIItemsSource;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// 柱的自定义属性类
    /// </summary>
    [DisplayName("柱")]
    [CategoryOrder("基本属性", 1)]
    [CategoryOrder("公共属性", 0)]
    [CategoryOrder("其他属性", 2)]
    public class XcColumnProperty : ElementCommonProperty
    {
        #region 基本属性
         
        /// <summary>
        /// 柱类别属性
        /// </summary>        
        [DisplayName("类别")]
        [Description("柱的类别")]
        [Category("基本属性")]
        [PropertyOrder(2)]
        [ItemsSource(typeof(ColumnCategoryItemsSource))]
        [Editor(typeof(ColumnCategoryItemsSource), typeof(ColumnCategoryItemsSource))]
        public string Category { get; set; }
        /// <summary>
        /// 柱截面宽度属性
        /// </summary>
        [DisplayName("截面宽度(mm)")]
        [Description("柱的截面宽度，单位是毫米(mm)")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(4)]
        public int SecBSide { get; set; }
        /// <summary>
        /// 柱截面高度属性
        /// </summary>
        [DisplayName("截面高度(mm)")]
        [Description("柱的截面高度，单位是毫米(mm)")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(5)]
        public int SecHSide { get; set; }
        /// <summary>
        /// 柱的全部纵筋
        /// </summary>
        [DisplayName("全部纵筋")]
        [Description("柱的全部纵筋，配筋格式如：4C20或4C20+...+4D25")]
        [Category("基本属性")]
        [PropertyOrder(6)]
        public string AllLongBar { get; set; }
        /// <summary>
        /// 柱的角筋
        /// </summary>
        [DisplayName("角筋")]
        [Description("柱的角筋，配筋格式如：4C20或4C20+...+4D25")]
        [Category("基本属性")]
        [PropertyOrder(7)]
        public string Horns { get; set; }
        /// <summary>
        /// 柱的B边中筋
        /// </summary>
        [DisplayName("B边中部纵筋")]
        [Description("柱的B边中部纵筋，配筋格式如：4C20或4C20+...+4D25")]
        [Category("基本属性")]
        [PropertyOrder(8)]
        public string BLongBar { get; set; }
        /// <summary>
        /// 柱的H边中筋
        /// </summary>
        [DisplayName("H边中部纵筋")]
        [Description("柱的H边中部纵筋，配筋格式如：4C20或4C20+...+4D25")]
        [Category("基本属性")]
        [PropertyOrder(9)]
        public string HLongBar { get; set; }
        /// <summary>
        /// 柱的箍筋
        /// </summary>
        [DisplayName("箍筋")]
        [Description("柱的箍筋，配筋格式如：C8@200(2X2)")]
        [Category("基本属性")]
        [PropertyOrder(10)]
        public string Stirrup { get; set; }       
       
        /// <summary>
        /// 柱的类型，边柱，中柱，角柱
        /// </summary>
        [DisplayName("柱类型")]
        [Description("柱的类型，有中柱，角柱，边柱")]
        [Category("基本属性")]
        [PropertyOrder(12)]
        [ItemsSource(typeof(ColumnTypeItemsSource))]
        [Editor(typeof(ColumnTypeItemsSource), typeof(ColumnTypeItemsSource))]
        public string ColumnType { get; set; }

        /// <summary>
        /// 其它的钢筋
        /// </summary>
        [DisplayName("其他钢筋")]
        [Description("柱的其它钢筋")]
        [Category("基本属性")]
        [PropertyOrder(13)]
        public string OtherStirrup { get; set; }
        /// <summary>
        ///柱底部标高
        /// </summary>
        [DisplayName("底部标高")]
        [Description("柱的底部标高")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(14)]
        public double DownLevel { get; set; }
        /// <summary>
        /// 柱顶部标高
        /// </summary>
        [DisplayName("顶部标高")]
        [Description("柱的顶部标高")]
        [Category("基本属性")]
        [ReadOnly(true)]
        [PropertyOrder(14)]
        public double UpLevel { get; set; }
        #endregion
    }
}
