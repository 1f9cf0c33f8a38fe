using System.Collections.Generic;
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
    }
}
