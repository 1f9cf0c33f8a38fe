/*
 * Defines the masonry settings page shown in an Xceed WPF PropertyGrid. The attributes give each
 * visible property its label, tooltip text, category and position, and the ItemsSource types
 * supply fixed choice lists. Four member-type setting objects sit alongside the visible properties
 * but are hidden from the grid by Browsable(false). Entered values are stored exactly as given,
 * whether as formula-like strings or XcPopupBoxInfo, and nothing in this class parses or checks
 * them.
 */
using System.ComponentModel;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel;
using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource;
namespace RENLATIA.Rebar.UI.Model
{
    /// <summary>
    /// CategoryOrder sets the grid's category sequence, lowest first: 构造柱 at 0, then 圈梁, 砌体加筋 and
    /// 过梁. PropertyOrder values below count only within their own category, which is why they start
    /// again at 0 under 圈梁.
    /// </summary>
    [CategoryOrder("构造柱",0)]
    [CategoryOrder("圈梁",1)]
    [CategoryOrder("砌体加筋",2)]
    [CategoryOrder("过梁", 3)]
    public class XcCalMasonryStr : DataModel.XcCalValueChange
    {
        /// <summary>
        /// The setting groups the settings window lists for this member type (not rows of the
        /// member type's own grid).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcStructColumn XcStructColumn { get; set; } = new XcStructColumn();
        /// <summary>
        /// Each hidden setting object is created together with the instance, so reading it right
        /// after construction never gives null. A later setter call can still replace it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public XcCircleBeam XcCircleBeam { get; set; } = new XcCircleBeam();
        [System.ComponentModel.Browsable(false)]
        public XcReevesRebar XcReevesRebar { get; set; } = new XcReevesRebar();
        [System.ComponentModel.Browsable(false)]
        public XcOverBeam XcOverBeam { get; set; } = new XcOverBeam();

        #region 构造柱
        
        /// <summary>
        /// XcPopupBoxInfo holds the entry, and the number or number*d text that the description
        /// allows is not interpreted here.
        /// </summary>
        [DisplayName("构造柱纵筋露出长度")]
        [Description("输入格式：具体数值或数值*d（d为纵筋直径") ]
        [PropertyOrder(0)]
        [Category("构造柱")]
        public XcPopupBoxInfo GzvbaroutLe { get; set; }
        /// <summary>
        /// Plain int count that stays 0 until it is set.
        /// </summary>
        [DisplayName("基础锚固区内的构造柱箍筋数量")]
        [Description("输入格式：具体数值")]
        [PropertyOrder(1)]
        [Category("构造柱")]
        public int InbalagzscrupNum { get; set; }
        [DisplayName("构造柱箍筋加密长度")]
        [Description("提示信息：支持输入函数为max、min及+、-、*、/运算符；支持代码：d：直径、llE:搭接、CG:层高、bhc:保护层。来源03G363第6页。")]
        [PropertyOrder(2)]
        [Category("构造柱")]
        public XcPopupBoxInfo GzscrupcloLe { get; set; }
        /// <summary>
        /// The text picked from DegreeItemsSource is stored as a string, so it is null until a
        /// value is chosen or assigned.
        /// </summary>
        [Description("提供三种选择")]
        [Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.DegreeItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.DegreeItemsSource))]
        [ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.DegreeItemsSource))]
        [PropertyOrder(3)]
        [Category("构造柱")]
        [DisplayName("构造柱箍筋弯钩角度")]
        public string GzscruphkAn { get; set; }

        /// <summary>
        /// String, so the s, s-bhc and s-integer forms from the description fit alongside plain
        /// numbers.
        /// </summary>
        [DisplayName("构造柱第一个箍筋距楼板面的距离")]
        [Description("输入格式：具体数值或s(s为钢筋间距)或s-bhc(bhc为保护层)或s-[1,100]的整数。")]
        [PropertyOrder(4)]
        [Category("构造柱")]
        public string GzfrscrupdisfU { get; set; }
        [Description("提供三种选择")]
        [Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.PercentItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.PercentItemsSource))]
        [ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.PercentItemsSource))]
        [PropertyOrder(5)]
        [Category("构造柱")]
        [DisplayName("构造柱纵筋搭接接头错开百分率")]
        public string GzvbarlapPer { get; set; }

        /// <summary>
        /// Holds the text of the chosen TrueAndFalseItemsSource entry. Per the description, yes
        /// selects brick-concrete column rules and no selects framed infill wall rules.
        /// </summary>
        [Description("提供两种选择，选择“是”时按砖混结构构造柱计算，选择”否“时按框架填充墙构造计算。")]
        [Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.TrueAndFalseItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.TrueAndFalseItemsSource))]
        [PropertyOrder(6)]
        [Category("构造柱")]
        [DisplayName("是否属于砖混结构")]
        public string IfbrickStructure { get; set; }
        /// <summary>
        /// The description limits this to framed infill walls, but nothing in this class links it
        /// to IfbrickStructure, so the grid shows and stores it either way.
        /// </summary>
        [Description("提供两种选择，此设置仅针对框架填充墙有效")]
        [Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.TrueAndFalseItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.TrueAndFalseItemsSource))]
        [ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.TrueAndFalseItemsSource))]
        [PropertyOrder(7)]
        [Category("构造柱")]
        [DisplayName("构造柱遇圈梁时箍筋是否加密")]
        public string GzmetqlscrupcloOr { get; set; }

        /// <summary>
        /// Same as GzmetqlscrupcloOr: the grid offers it for any IfbrickStructure value.
        /// </summary>
        [Description("提供六种选择，此设置仅针对框架填充墙有效")]
        [Editor(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.RoundItemsSource), typeof(ElemData.NewPropertyModel.PropertyIItemsSource.RoundItemsSource))]
        [ItemsSource(typeof(ElemData.NewPropertyModel.PropertyIItemsSource.RoundItemsSource))]
        [PropertyOrder(8)]
        [Category("构造柱")]
        [DisplayName("构造柱箍筋根数计算公式")]
        public string GzscrupnumS { get; set; }
        /// <summary>
        /// String because the entry may be a number*d expression rather than a plain number.
        /// </summary>
        [DisplayName("使用预埋件时构造柱端部纵筋弯折长度")]
        [Description("输入格式：数值*的(d为钢筋直径)或具体数值。")]
        [PropertyOrder(9)]
        [Category("构造柱")]
        public string UsmjgzegvbarbnLe { get; set; }
        [DisplayName("植筋锚固深度")]
        [Description("输入格式：数值*的(d为钢筋直径)或具体数值。")]
        [PropertyOrder(10)]
        [Category("构造柱")]
        public string PlantbarlaDeep { get; set; }
        #endregion
        #region 圈梁

        /// <summary>
        /// QlljSet and QllcroxjbnLe have the same names as properties in XcCalMasonryStrRingBeam;
        /// QllcroxjbnLe is a string here, as it takes the written forms. Qlmgcd and Qlwzcd have no
        /// counterpart there.
        /// </summary>
        [DisplayName("圈梁拉筋配置")]
        [Description("输入格式：级别+直径或级别+直径@间距。来源03G101-1第64页。")]
        [PropertyOrder(0)]
        [Category("圈梁")]
        public XcPopupBoxInfo QlljSet { get; set; }

        [DisplayName("圈梁L形相交斜加筋弯折长度")]
        [Description("输入格式：数值*lae(labe)(lae为锚固长度，labe为基本锚固长度)或数值*d(d为钢筋直径)或具体数值。")]
        [PropertyOrder(1)]
        [Category("圈梁")]
        public string QllcroxjbnLe { get; set; }

        /// <summary>
        /// Explicit backing field; the property only reads and writes it, so it behaves like an
        /// auto-property.
        /// </summary>
        string _Qlmgcd;
        [DisplayName("圈梁锚固长度")]
        [Description("输入格式：数值*lae(labe)(lae为锚固长度，labe为基本锚固长度)或数值*d(d为钢筋直径)或具体数值。")]
        [PropertyOrder(2)]
        [Category("圈梁")]
        public string Qlmgcd
        {
            get { return _Qlmgcd; }
            set { _Qlmgcd = value; }
        }
        /// <summary>
        /// Same pattern as _Qlmgcd.
        /// </summary>
        string _Qlwzcd;
        [DisplayName("圈梁不够直锚时弯折长度2")]
        [Description("输入格式：数值*lae(labe)(lae为锚固长度，labe为基本锚固长度)或数值*d(d为钢筋直径)或具体数值。")]
        [PropertyOrder(3)]
        [Category("圈梁")]
        public string Qlwzcd
        {
            get { return _Qlwzcd; }
            set { _Qlwzcd = value; }
        }
        #endregion
    }
}
