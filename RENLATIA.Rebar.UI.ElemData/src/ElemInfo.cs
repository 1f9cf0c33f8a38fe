/*
 * Holds an element's id, number name, category, cover, element number and name, filled from a
 * DataRow or set directly; the two Load methods stamp a wall category and return the same instance
 * so calls can be chained.
 */
using System.Data;
using RENLATIA.Common;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class ElemInfo
    {
        public ElemInfo()
        {
        }

        /// <summary>
        /// Reads the row's columns into the members of the same name.
        /// </summary>
        public ElemInfo(DataRow row)
        {
            // ToModel builds a separate ElemInfo from the row, and its six values are then copied
            // onto this instance, because a constructor cannot replace itself.
            var read = row.ToModel<ElemInfo>();
            ElemId = read.ElemId;
            NumberName = read.NumberName;
            Category = read.Category;
            Cover = read.Cover;
            ElemNumber = read.ElemNumber;
            Name = read.Name;
        }

        /// <summary>
        /// 作为墙钢筋数据（类别 XcGlobalConstants.StrReinforcedSteel）
        /// </summary>
        public ElemInfo LoadWallRebarInfo()
        {
            Category = XcGlobalConstants.StrReinforcedSteel;
            return this;
        }

        /// <summary>
        /// 作为墙区域钢筋数据（类别 XcGlobalConstants.StrRegionalReinforcement）
        /// </summary>
        public ElemInfo LoadWallAreaRebarInfo()
        {
            Category = XcGlobalConstants.StrRegionalReinforcement;
            return this;
        }

        public int ElemId { get; set; }

        public string NumberName { get; set; }

        public string Category { get; set; }

        public int Cover { get; set; }

        /// <summary>
        /// 工程量汇总：构件数量与构件类型
        /// </summary>
        public string ElemNumber { get; set; }

        public string Name { get; set; }
    }
}
