using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource
{
    /// <summary>
    /// 是否
    /// </summary>
    public class TrueAndFalseItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("是", "是");
            ret.Add("否", "否");
            return ret;
        }
    }
    /// <summary>
    /// 根数计算方式
    /// </summary>
    public class RoundItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("向上取整+1", "向上取整+1");
            ret.Add("向下取整+1", "向下取整+1");
            ret.Add("四舍五入+1", "四舍五入+1");
            ret.Add("向上取整", "向上取整");
            ret.Add("向下取整", "向下取整");
            ret.Add("四舍五入", "四舍五入");
            return ret;
        }
    }
    /// <summary>
    /// 箍筋、拉筋根数计算方式
    /// </summary>
    public class RoundItemsSource2 : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("向上取整+1", "向上取整+1");
            ret.Add("向下取整+1", "向下取整+1");
            ret.Add("四舍五入+1", "四舍五入+1");
            return ret;
        }
    }
    /// <summary>
    /// 搭接接头错开百分率
    /// </summary>
    public class PercentItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("0", "0");
            ret.Add("25%", "25%");
            ret.Add("50%", "50%");
            ret.Add("100%", "100%");
            return ret;
        }
    }
    /// <summary>
    /// 弯钩角度
    /// </summary>
    public class DegreeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("90°", "90°");
            ret.Add("135°", "135°");
            ret.Add("180°", "180°");
            return ret;
        }
    }
    /// <summary>
    /// 跨中板带受力筋伸入支座的长度
    /// </summary>
    public class AcbdbarinbearLeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("max(ha/2,12*d)", "max(ha/2,12*d)");
            ret.Add("ha-bhc+15*d", "ha-bhc+15*d");
            ret.Add("0.6*lab+15*d", "0.6*lab+15*d");
            return ret;
        }
    }
    /// <summary>
    /// 加腋段箍筋加密起始位置
    /// </summary>
    public class AddbscrupcloStItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("从加腋端部开始", "从加腋端部开始");
            ret.Add("从柱边开始", "从柱边开始");
            return ret;
        }
    }
    /// <summary>
    /// 暗柱-端柱垂直钢筋搭接长度
    /// </summary>
    public class AzdzczgjdjcdItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("按墙柱计算", "按墙柱计算");
            ret.Add("按墙身计算", "按墙身计算");
            return ret;
        }
    }
    /// <summary>
    /// 顶部锚固计算起点
    /// </summary>
    public class AzdzdbmgjsqdItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("从板底开始计算锚固", "从板底开始计算锚固");
            ret.Add("从梁底开始计算锚固", "从梁底开始计算锚固");
            return ret;
        }
    }
    /// <summary>
    /// 纵筋搭接范围箍筋间距
    /// </summary>
    public class AzzjdjfwgjjjItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("min(5*d,100)", "min(5*d,100)");
            ret.Add("min(10*d,200)", "min(10*d,200)");
            return ret;
        }
    }
    /// <summary>
    /// 基础联系梁通长钢筋遇中间支座
    /// </summary>
    public class BabubarmetmidBearItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("贯通", "贯通");
            ret.Add("锚入承台、独基内lae", "锚入承台、独基内lae");
            ret.Add("锚入承台、独基内la", "锚入承台、独基内la");
            return ret;
        }
    }
    /// <summary>
    /// 中间支座加腋钢筋做法
    /// </summary>
    public class BmidbearfraddbarMthItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("按设计做法", "按设计做法");
            ret.Add("贯通", "贯通");
            return ret;
        }
    }
    /// <summary>
    /// 计算规则
    /// </summary>
    public class CalRuleTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("16系平法规则", "16系平法规则");
            ret.Add("11系平法规则", "11系平法规则");
            return ret;
        }
    }
    /// <summary>
    /// 板带受力筋伸入支座的长度
    /// </summary>
    public class CbdanddkbdbarinbearLeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("max(ha/2,12*d)", "max(ha/2,12*d)");
            ret.Add("ha-bhc+15*d", "ha-bhc+15*d");
            ret.Add("0.6*lab+15*d", "0.6*lab+15*d");
            return ret;
        }
    }
    /// <summary>
    /// 板带暗梁的箍筋起始位置
    /// </summary>
    public class CbdanddkscrupStItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("距柱边50mm", "距柱边50mm");
            ret.Add("距柱边s/2", "距柱边s/2");
            return ret;
        }
    }
    /// <summary>
    /// 单标注负筋锚入支座的长度
    /// </summary>
    public class FbararinbearlaLeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("能直锚就直锚，否则按公式计算:ha-bhc+15*d", "能直锚就直锚，否则按公式计算:ha-bhc+15*d");
            ret.Add("ha-bhc+15*d", "ha-bhc+15*d");
            ret.Add("0.6*lab+15*d", "0.6*lab+15*d");
            return ret;
        }
    }
    /// <summary>
    /// 分布钢筋长度计算
    /// </summary>
    public class FbbarlesItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("和负筋（跨板受力筋）搭接计算", "和负筋（跨板受力筋）搭接计算");
            ret.Add("按同一板厚计算", "按同一板厚计算");
            return ret;
        }
    }
    /// <summary>
    /// 板底钢筋伸入支座的长度
    /// </summary>
    public class FdbarinbearLeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("max(ha/2,5*d)", "max(ha/2,5*d)");
            ret.Add("ha/2", "ha/2");
            ret.Add("ha-bhc", "ha-bhc");
            return ret;
        }
    }
    /// <summary>
    /// 标注长度位置
    /// </summary>
    public class FfbarmarkLetItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("支座中心线", "支座中心线");
            ret.Add("支座内边线", "支座内边线");
            ret.Add("支座外边线", "支座外边线");
            ret.Add("支座轴线", "支座轴线");
            return ret;
        }
    }
    /// <summary>
    /// 井字梁相交时箍筋贯通设置
    /// </summary>
    public class JlcroscrupThrItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("纵向贯通", "纵向贯通");
            ret.Add("横向贯通", "横向贯通");
            return ret;
        }
    }
    /// <summary>
    /// 损耗模板
    /// </summary>
    public class LossSettingTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("常规(2021)结构-12J939-5%再生细骨料混凝土", "常规(2021)结构-12J939-5%再生细骨料混凝土");
            ret.Add("不计算损耗", "不计算损耗");
            return ret;
        }
    }
    /// <summary>
    /// 起始钢筋距基础边的距离
    /// </summary>
    public class SpbaegfrbardisbaEgItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("min(75,s/2)", "min(75,s/2)");
            ret.Add("s/2", "s/2");
            ret.Add("bhc", "bhc");
            return ret;
        }
    }
    /// <summary>
    /// 三、四级抗震及非抗震时竖向一级钢筋的端部做法
    /// </summary>
    public class SsjkzjfkzssxyjgjddzfItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("5*d直钩", "5*d直钩");
            ret.Add("180度弯钩", "180度弯钩");
            return ret;
        }
    }
    /// <summary>
    /// 起始受力钢筋、负筋距支座边距离
    /// </summary>
    public class StfbarubardisBearItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("s/2", "s/2");
            ret.Add("50", "50");
            ret.Add("s", "s");
            return ret;
        }
    }
    /// <summary>
    /// 汇总方式
    /// </summary>
    public class SummaryTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("分层钢筋表", "分层钢筋表");
            ret.Add("汇总钢筋表", "汇总钢筋表");
            return ret;
        }
    }
    /// <summary>
    /// 受力筋在板内的弯折长度
    /// </summary>
    public class UbarinfloorbnLeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("板厚-2*保护层", "板厚-2*保护层");
            ret.Add("板厚-保护层", "板厚-保护层");
            return ret;
        }
    }
    /// <summary>
    /// 上部钢筋遇支座做法
    /// </summary>
    public class UpbarmetbearMthItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("贯通", "贯通");
            ret.Add("锚入支座", "锚入支座");
            ret.Add("按设计做法", "按设计做法");
            return ret;
        }
    }
    /// <summary>
    /// 柱纵筋伸入基础锚固形式
    /// </summary>
    public class ZzjsrjcmgxsItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("全部伸入基底弯折", "全部伸入基底弯折");
            ret.Add("隔一伸一", "隔一伸一");
            return ret;
        }
    }
    /// <summary>
    /// 端柱满足直锚时，水平筋伸入端柱内的长度
    /// </summary>
    public class dzmzzmsspjsrdzndcdItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("直锚lae", "直锚lae");
            ret.Add("伸至对边-保护层", "伸至对边-保护层");
            ret.Add("伸至对边-保护层+15*d", "伸至对边-保护层+15*d");
            return ret;
        }
    }
    /// <summary>
    /// 当左右跨不等时，伸入小跨内负筋的L取值
    /// </summary>
    public class dzykbdssrxknfjdlqzItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("取左右最大跨计算", "取左右最大跨计算");
            ret.Add("取左右最小跨计算", "取左右最小跨计算");
            ret.Add("取本跨计算", "取本跨计算");
            return ret;
        }
    }
    /// <summary>
    /// 下部钢筋做法
    /// </summary>
    public class lxbywbzzfItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("遇支座连续通过", "遇支座连续通过");
            ret.Add("遇支座断开", "遇支座断开");
            ret.Add("按设计做法", "按设计做法");
            return ret;
        }
    }
    /// <summary>
    /// 下部纵筋遇加腋做法
    /// </summary>
    public class xbzjyjyzfItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("锚入加腋", "锚入加腋");
            ret.Add("伸入支座", "伸入支座");
            return ret;
        }
    }
    /// <summary>
    /// 悬挑跨上部第一排纵筋伸至悬挑跨端部的弯折长度
    /// </summary>
    public class xtksbdypzjszxtkdbdwzcdItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("12*d", "12*d");
            ret.Add("伸至梁底", "伸至梁底");
            return ret;
        }
    }
}
