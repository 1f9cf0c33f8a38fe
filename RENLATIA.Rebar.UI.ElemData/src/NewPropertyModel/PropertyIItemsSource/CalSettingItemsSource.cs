/*
 * Supplies fixed drop-down choices for calculation-setting properties shown in an Xceed
 * PropertyGrid. Each subclass only passes its option strings to XcTextItemsSource. Its GetValues
 * adds every string as both the value and the display text, so the property receives the literal
 * text picked, formulas included. Changing a string here changes what a new selection stores. Each
 * list keeps the order given in its constructor.
 */
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource
{
    /// <summary>
    /// 文字选项：每项的文字既是显示的文字，也是存入属性的值
    /// </summary>
    public abstract class XcTextItemsSource : IItemsSource
    {
        /// <summary>
        /// Shared by every GetValues call and never modified after construction.
        /// </summary>
        private readonly string[] _values;

        protected XcTextItemsSource(params string[] values)
        {
            _values = values;
        }

        public ItemCollection GetValues()
        {
            // A new collection is built on each call, so one caller cannot alter another caller's
            // list.
            ItemCollection ret = new ItemCollection();
            foreach (var value in _values)
            {
                ret.Add(value, value);
            }
            return ret;
        }
    }
    /// <summary>
    /// 是否
    /// </summary>
    public class TrueAndFalseItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Yes and no are offered as text rather than bool, so the property stores one of these two
        /// strings.
        /// </summary>
        public TrueAndFalseItemsSource() : base("是", "否")
        {
        }
    }
    /// <summary>
    /// 根数计算方式
    /// </summary>
    public class RoundItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Six ways to round a bar count: three that round and then add one, followed by the same
        /// three roundings without the added one.
        /// </summary>
        public RoundItemsSource() : base("向上取整+1", "向下取整+1", "四舍五入+1", "向上取整", "向下取整", "四舍五入")
        {
        }
    }
    /// <summary>
    /// 箍筋、拉筋根数计算方式
    /// </summary>
    public class RoundItemsSource2 : XcTextItemsSource
    {
        /// <summary>
        /// Holds only the first three entries of RoundItemsSource, so hoops and ties are offered
        /// only the add-one forms.
        /// </summary>
        public RoundItemsSource2() : base("向上取整+1", "向下取整+1", "四舍五入+1")
        {
        }
    }
    /// <summary>
    /// 搭接接头错开百分率
    /// </summary>
    public class PercentItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// The first option is a plain "0" with no percent sign, unlike the other three, so stored
        /// values are not all formatted the same way.
        /// </summary>
        public PercentItemsSource() : base("0", "25%", "50%", "100%")
        {
        }
    }
    /// <summary>
    /// 弯钩角度
    /// </summary>
    public class DegreeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// The angles carry the degree sign, so the stored value is this text and not a number.
        /// </summary>
        public DegreeItemsSource() : base("90°", "135°", "180°")
        {
        }
    }
    /// <summary>
    /// 跨中板带受力筋伸入支座的长度
    /// </summary>
    public class AcbdbarinbearLeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Formula text is stored as written and nothing here evaluates it. This list is the same
        /// as CbdanddkbdbarinbearLeItemsSource.
        /// </summary>
        public AcbdbarinbearLeItemsSource() : base("max(ha/2,12*d)", "ha-bhc+15*d", "0.6*lab+15*d")
        {
        }
    }
    /// <summary>
    /// 加腋段箍筋加密起始位置
    /// </summary>
    public class AddbscrupcloStItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Two start points for the densified hoops in a haunch: the haunch end or the column face.
        /// </summary>
        public AddbscrupcloStItemsSource() : base("从加腋端部开始", "从柱边开始")
        {
        }
    }
    /// <summary>
    /// 暗柱-端柱垂直钢筋搭接长度
    /// </summary>
    public class AzdzczgjdjcdItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// The lap length follows either the wall column or the wall body.
        /// </summary>
        public AzdzczgjdjcdItemsSource() : base("按墙柱计算", "按墙身计算")
        {
        }
    }
    /// <summary>
    /// 顶部锚固计算起点
    /// </summary>
    public class AzdzdbmgjsqdItemsSource : XcTextItemsSource
    {
        public AzdzdbmgjsqdItemsSource() : base("从板底开始计算锚固", "从梁底开始计算锚固")
        {
        }
    }
    /// <summary>
    /// 纵筋搭接范围箍筋间距
    /// </summary>
    public class AzzjdjfwgjjjItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Each option is the formula string itself, including the min expression.
        /// </summary>
        public AzzjdjfwgjjjItemsSource() : base("min(5*d,100)", "min(10*d,200)")
        {
        }
    }
    /// <summary>
    /// 基础联系梁通长钢筋遇中间支座
    /// </summary>
    public class BabubarmetmidBearItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// One continuous option, then two anchorage options that differ only in lae versus la.
        /// </summary>
        public BabubarmetmidBearItemsSource() : base("贯通", "锚入承台、独基内lae", "锚入承台、独基内la")
        {
        }
    }
    /// <summary>
    /// 中间支座加腋钢筋做法
    /// </summary>
    public class BmidbearfraddbarMthItemsSource : XcTextItemsSource
    {
        public BmidbearfraddbarMthItemsSource() : base("按设计做法", "贯通")
        {
        }
    }
    /// <summary>
    /// 计算规则
    /// </summary>
    public class CalRuleTypeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Only two rule sets are offered, and the chosen name is the text that gets stored.
        /// </summary>
        public CalRuleTypeItemsSource() : base("16系平法规则", "11系平法规则")
        {
        }
    }
    /// <summary>
    /// 板带受力筋伸入支座的长度
    /// </summary>
    public class CbdanddkbdbarinbearLeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Same list as AcbdbarinbearLeItemsSource.
        /// </summary>
        public CbdanddkbdbarinbearLeItemsSource() : base("max(ha/2,12*d)", "ha-bhc+15*d", "0.6*lab+15*d")
        {
        }
    }
    /// <summary>
    /// 板带暗梁的箍筋起始位置
    /// </summary>
    public class CbdanddkscrupStItemsSource : XcTextItemsSource
    {
        public CbdanddkscrupStItemsSource() : base("距柱边50mm", "距柱边s/2")
        {
        }
    }
    /// <summary>
    /// 单标注负筋锚入支座的长度
    /// </summary>
    public class FbararinbearlaLeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// The first option's text contains the second option's formula after a colon.
        /// </summary>
        public FbararinbearlaLeItemsSource() : base("能直锚就直锚，否则按公式计算:ha-bhc+15*d", "ha-bhc+15*d", "0.6*lab+15*d")
        {
        }
    }
    /// <summary>
    /// 分布钢筋长度计算
    /// </summary>
    public class FbbarlesItemsSource : XcTextItemsSource
    {
        public FbbarlesItemsSource() : base("和负筋（跨板受力筋）搭接计算", "按同一板厚计算")
        {
        }
    }
    /// <summary>
    /// 板底钢筋伸入支座的长度
    /// </summary>
    public class FdbarinbearLeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Three formula choices, the first wrapping the second in a max.
        /// </summary>
        public FdbarinbearLeItemsSource() : base("max(ha/2,5*d)", "ha/2", "ha-bhc")
        {
        }
    }
    /// <summary>
    /// 标注长度位置
    /// </summary>
    public class FfbarmarkLetItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Four reference lines that a marked length can be measured from.
        /// </summary>
        public FfbarmarkLetItemsSource() : base("支座中心线", "支座内边线", "支座外边线", "支座轴线")
        {
        }
    }
    /// <summary>
    /// 井字梁相交时箍筋贯通设置
    /// </summary>
    public class JlcroscrupThrItemsSource : XcTextItemsSource
    {
        public JlcroscrupThrItemsSource() : base("纵向贯通", "横向贯通")
        {
        }
    }
    /// <summary>
    /// 损耗模板
    /// </summary>
    public class LossSettingTypeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Two choices: the named loss template or no loss calculation.
        /// </summary>
        public LossSettingTypeItemsSource() : base("常规(2021)结构-12J939-5%再生细骨料混凝土", "不计算损耗")
        {
        }
    }
    /// <summary>
    /// 起始钢筋距基础边的距离
    /// </summary>
    public class SpbaegfrbardisbaEgItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Mixes formula text with a bare name, and all three are stored as written.
        /// </summary>
        public SpbaegfrbardisbaEgItemsSource() : base("min(75,s/2)", "s/2", "bhc")
        {
        }
    }
    /// <summary>
    /// 三、四级抗震及非抗震时竖向一级钢筋的端部做法
    /// </summary>
    public class SsjkzjfkzssxyjgjddzfItemsSource : XcTextItemsSource
    {
        public SsjkzjfkzssxyjgjddzfItemsSource() : base("5*d直钩", "180度弯钩")
        {
        }
    }
    /// <summary>
    /// 起始受力钢筋、负筋距支座边距离
    /// </summary>
    public class StfbarubardisBearItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// The middle option "50" is a bare number stored as text, while the others are formulas.
        /// </summary>
        public StfbarubardisBearItemsSource() : base("s/2", "50", "s")
        {
        }
    }
    /// <summary>
    /// 汇总方式
    /// </summary>
    public class SummaryTypeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Per-floor tables or one summary table.
        /// </summary>
        public SummaryTypeItemsSource() : base("分层钢筋表", "汇总钢筋表")
        {
        }
    }
    /// <summary>
    /// 受力筋在板内的弯折长度
    /// </summary>
    public class UbarinfloorbnLeItemsSource : XcTextItemsSource
    {
        public UbarinfloorbnLeItemsSource() : base("板厚-2*保护层", "板厚-保护层")
        {
        }
    }
    /// <summary>
    /// 上部钢筋遇支座做法
    /// </summary>
    public class UpbarmetbearMthItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Three ways top bars can meet a support: continue through, anchor, or follow the design.
        /// </summary>
        public UpbarmetbearMthItemsSource() : base("贯通", "锚入支座", "按设计做法")
        {
        }
    }
    /// <summary>
    /// 柱纵筋伸入基础锚固形式
    /// </summary>
    public class ZzjsrjcmgxsItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Either all bars bend at the base, or alternate bars extend.
        /// </summary>
        public ZzjsrjcmgxsItemsSource() : base("全部伸入基底弯折", "隔一伸一")
        {
        }
    }
    /// <summary>
    /// 端柱满足直锚时，水平筋伸入端柱内的长度
    /// </summary>
    public class dzmzzmsspjsrdzndcdItemsSource : XcTextItemsSource
    {
        public dzmzzmsspjsrdzndcdItemsSource() : base("直锚lae", "伸至对边-保护层", "伸至对边-保护层+15*d")
        {
        }
    }
    /// <summary>
    /// 当左右跨不等时，伸入小跨内负筋的L取值
    /// </summary>
    public class dzykbdssrxknfjdlqzItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Which span sets L: the larger neighbour, the smaller neighbour, or this span.
        /// </summary>
        public dzykbdssrxknfjdlqzItemsSource() : base("取左右最大跨计算", "取左右最小跨计算", "取本跨计算")
        {
        }
    }
    /// <summary>
    /// 下部钢筋做法
    /// </summary>
    public class lxbywbzzfItemsSource : XcTextItemsSource
    {
        public lxbywbzzfItemsSource() : base("遇支座连续通过", "遇支座断开", "按设计做法")
        {
        }
    }
    /// <summary>
    /// 下部纵筋遇加腋做法
    /// </summary>
    public class xbzjyjyzfItemsSource : XcTextItemsSource
    {
        public xbzjyjyzfItemsSource() : base("锚入加腋", "伸入支座")
        {
        }
    }
    /// <summary>
    /// 悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度
    /// </summary>
    public class xtksbdypzjszxtkdbdwzcdItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// Either a fixed 12*d bend or one that reaches the beam bottom.
        /// </summary>
        public xtksbdypzjszxtkdbdwzcdItemsSource() : base("12*d", "伸至梁底")
        {
        }
    }
}
