using System.Collections.Generic;
using System.Linq;
using RENLATIA.Rebar.UI.Model.DataModel;

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// Grid row for beam bar ordering. The constructor sets only the base values, so both
    /// properties here stay null until assigned.
    /// </summary>
    public class BeamUpSortModel : RichItemViewModel
    {
        #region 字段
        private string beamLogRebarSpace;
        private IEnumerable<BeamUpSortSetting> logRebarNumber;
        #endregion
        #region 属性
        /// <summary>
        /// 下筋空间计算配筋形式
        /// </summary>
        public string BeamLogRebarSpace { get => beamLogRebarSpace; set => beamLogRebarSpace = value; }
        /// <summary>
        /// 根数
        /// </summary>
        public IEnumerable<BeamUpSortSetting> LogRebarNumber { get => logRebarNumber; set => logRebarNumber=value; }
        /// <summary>
        /// The rows of top-bar order, one a bar row of the beam.
        /// </summary>
        public List<BeamUpSortSetting> BeamUpSortSettingList { get; set; } = new List<BeamUpSortSetting>();
        /// <summary>
        /// The most rows the order may have.
        /// </summary>
        public int MaxlogRebarNum { get; set; }
        /// <summary>
        /// 1: the bars of the whole beam are ordered; 2: the bars are ordered vertically.
        /// </summary>
        public int BeamSortType { get; set; }
        /// <summary>
        /// The spacings between bar rows, comma-separated.
        /// </summary>
        public string BeamLogSpace { get; set; }
        /// <summary>
        /// 1: one span; 2: three spans; 3: many spans (picks the sample image).
        /// </summary>
        public int BeamType { get; set; }
        /// <summary>
        /// Set once the order window was confirmed.
        /// </summary>
        public bool IsSetTure { get; set; }
        #endregion
        #region 构造函数
        /// <summary>
        /// The description parameter defaults to an empty string, so callers may pass only group,
        /// name and value.
        /// </summary>
        public BeamUpSortModel(string group, string name, object value, string description="") : base(group, name, value, description)
        {

        }
        #endregion

        /// <summary>
        /// The order as text, kept as the row's value: each row's number, then its sections'
        /// orders by section position, e.g. "1:1,2,2,1;2:1,1,1,1".
        /// </summary>
        public string GetUpBeamOrderString()
        {
            var text = string.Join(";", BeamUpSortSettingList.Select(row => row.LogRebarNumber + ":" +
                string.Join(",", (row.UpSortCutingSettings ?? new List<UpSortCutingSetting>())
                    .OrderBy(s => s.SectionPosition).Select(s => s.SectionOrder))));
            Value = text;
            return text;
        }
    }
}
