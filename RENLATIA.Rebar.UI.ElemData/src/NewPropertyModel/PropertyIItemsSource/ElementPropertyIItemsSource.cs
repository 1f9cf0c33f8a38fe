/*
 * Supplies fixed choice lists for drop-down editors in an Xceed PropertyGrid. Each source class
 * implements IItemsSource, and its GetValues builds a new ItemCollection on every call. Every
 * entry is added with the same string as both stored value and displayed text, so a bound property
 * receives exactly the label the user picked, and entries appear in the order they are added.
 * ConcItemsSource and SeismicItemsSource are the ones attached to properties in
 * ElementCommonProperty. The remaining classes hold category, shape and bar-layout choices for
 * other element kinds.
 */
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource
{
    /// <summary>
    /// Has no members and does not implement IItemsSource, so it cannot back a drop-down by itself.
    /// </summary>
    public class ElementPropertyIItemsSource
    {
       
    }
    /// <summary>
    /// 混凝土等级
    /// </summary>
    public class ConcItemsSource : IItemsSource
    {
        /// <summary>
        /// Thirteen grades from C20 to C80 in steps of 5, listed low to high; a pick such as "C30"
        /// is stored as that exact string in ElementCommonProperty.Conc.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("C20", "C20");
            ret.Add("C25", "C25");
            ret.Add("C30", "C30");
            ret.Add("C35", "C35");
            ret.Add("C40", "C40");
            ret.Add("C45", "C45");
            ret.Add("C50", "C50");
            ret.Add("C55", "C55");
            ret.Add("C60", "C60");
            ret.Add("C65", "C65");
            ret.Add("C70", "C70");
            ret.Add("C75", "C75");
            ret.Add("C80", "C80");
            return ret;
        }
    }
    /// <summary>
    /// 抗震等级
    /// </summary>
    public class SeismicItemsSource : IItemsSource
    {
        /// <summary>
        /// Four grades, first to fourth, in that order; the chosen label string itself is what
        /// ElementCommonProperty.Seismic holds.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("一级", "一级");
            ret.Add("二级", "二级");
            ret.Add("三级", "三级");
            ret.Add("四级", "四级");
            return ret;
        }
    }
    /// <summary>
    /// 柱属性
    /// </summary>
    public class ColumnCategoryItemsSource : IItemsSource
    {
        /// <summary>
        /// Three column categories, offered in this order.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("柱", "柱");
            ret.Add("暗柱", "暗柱");
            ret.Add("端柱", "端柱");
            return ret;
        }
    }
    /// <summary>
    /// 柱属性
    /// </summary>
    public class ColumnTypeItemsSource : IItemsSource
    {
        /// <summary>
        /// Two section shapes, rectangular and round.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("矩形柱", "矩形柱");
            ret.Add("圆柱", "圆柱");
            return ret;
        }
    }
    /// <summary>
    /// 梁属性
    /// </summary>
    public class BeamCategoryItemsSource : IItemsSource
    {
        /// <summary>
        /// Four beam categories, offered in this order.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("框架梁", "框架梁");
            ret.Add("非框架梁", "非框架梁");
            ret.Add("过梁", "过梁");
            ret.Add("十字柱暗梁", "十字柱暗梁");
            return ret;
        }
    }
    /// <summary>
    /// 楼板属性
    /// </summary>
    public class SlabCategoryItemsSource : IItemsSource
    {
        /// <summary>
        /// Six slab-related categories. "剪力墙" also appears in WallCategoryItemsSource, and because
        /// value equals label, both lists store the identical string for it.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("有梁楼板", "有梁楼板");
            ret.Add("无梁楼板", "无梁楼板");
            ret.Add("全现浇楼板", "全现浇楼板");
            ret.Add("现浇剪力", "现浇剪力");
            ret.Add("剪力墙", "剪力墙");
            ret.Add("预制底板", "预制底板");
            return ret;
        }
    }
    /// <summary>
    /// 筏板
    /// </summary>
    public class RaftSlabCategoryItemsSource : IItemsSource
    {
        /// <summary>
        /// Three raft and pile foundation categories.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("筏板", "筏板");
            ret.Add("桩筏板", "桩筏板");
            ret.Add("桩基础", "桩基础");
            return ret;
        }
    }
    /// <summary>
    /// 剪力墙
    /// </summary>
    public class WallCategoryItemsSource : IItemsSource
    {
        /// <summary>
        /// Two wall categories.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("剪力墙", "剪力墙");
            ret.Add("暗柱端柱", "暗柱端柱");
            return ret;
        }
    }
    /// <summary>
    /// 横线方向
    /// </summary>
    public class LineHorseItemsSource : IItemsSource
    {
        /// <summary>
        /// Two bar-layout directions.
        /// </summary>
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("横线方向布筋", "横线方向布筋");
            ret.Add("竖直方向布筋", "竖直方向布筋");
            return ret;
        }
    }
}
