/*
 * Fixed category choices for each element kind, built on XcTextItemsSource so each option's text
 * is also its stored value. Five of the six sources offer a single entry, so their drop-down has
 * only one choice. The stair source lists five type codes.
 */
namespace RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyIItemsSource
{
    /// <summary>
    /// 柱帽类别
    /// </summary>
    public class ColumnCapTypeItemsSource : XcTextItemsSource
    {
        public ColumnCapTypeItemsSource() : base("柱帽")
        {
        }
    }
    /// <summary>
    /// 承台类别
    /// </summary>
    public class CushionCapTypeItemsSource : XcTextItemsSource
    {
        public CushionCapTypeItemsSource() : base("承台")
        {
        }
    }
    /// <summary>
    /// 独立基础类别
    /// </summary>
    public class IndependentTypeItemsSource : XcTextItemsSource
    {
        public IndependentTypeItemsSource() : base("独立基础")
        {
        }
    }
    /// <summary>
    /// 桩类别
    /// </summary>
    public class PileTypeItemsSource : XcTextItemsSource
    {
        public PileTypeItemsSource() : base("桩")
        {
        }
    }
    /// <summary>
    /// 条形基础类别
    /// </summary>
    public class StripFoundationTypeItemsSource : XcTextItemsSource
    {
        public StripFoundationTypeItemsSource() : base("条形基础")
        {
        }
    }
    /// <summary>
    /// 楼梯类别
    /// </summary>
    public class StairsTypeItemsSource : XcTextItemsSource
    {
        /// <summary>
        /// The stair codes are stored as these exact capital-letter strings.
        /// </summary>
        public StairsTypeItemsSource() : base("AT", "BT", "CT", "DT", "ET")
        {
        }
    }
}
