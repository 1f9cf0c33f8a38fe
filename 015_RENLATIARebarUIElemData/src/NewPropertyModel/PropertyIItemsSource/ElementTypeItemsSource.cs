using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource
{
    /// <summary>
    /// 柱帽类别
    /// </summary>
    public class ColumnCapTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("柱帽", "柱帽");
            return ret;
        }
    }
    /// <summary>
    /// 承台类别
    /// </summary>
    public class CushionCapTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("承台", "承台");
            return ret;
        }
    }
    /// <summary>
    /// 独立基础类别
    /// </summary>
    public class IndependentTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("独立基础", "独立基础");
            return ret;
        }
    }
    /// <summary>
    /// 桩类别
    /// </summary>
    public class PileTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("桩", "桩");
            return ret;
        }
    }
    /// <summary>
    /// 条形基础类别
    /// </summary>
    public class StripFoundationTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("条形基础", "条形基础");
            return ret;
        }
    }
    /// <summary>
    /// 楼梯类别
    /// </summary>
    public class StairsTypeItemsSource : IItemsSource
    {
        public ItemCollection GetValues()
        {
            ItemCollection ret = new ItemCollection();
            ret.Add("AT", "AT");
            ret.Add("BT", "BT");
            ret.Add("CT", "CT");
            ret.Add("DT", "DT");
            ret.Add("ET", "ET");
            return ret;
        }
    }
}
