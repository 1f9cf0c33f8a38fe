/*
 * A settings row that passes group, key, value and description to its base and also keeps a list
 * of lap settings.
 */
using System.Collections.Generic;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.UI.FenleVio
{
    public class LapSettingModel : RichItemViewModel
    {
        #region 字段
        private List<XcLapSetting> xcLapSetting;
        #endregion
        #region 属性
        public List<XcLapSetting> XcLapSetting
        {
            get => xcLapSetting;
            set
            {
                // A null list is ignored and the earlier one stays, so the property is null only
                // while no list has ever been set.
                if (value != null)
                {
                    xcLapSetting = value;
                }
            }
        }
        #endregion
        #region 构造
        public LapSettingModel(string group, string key, string value, string des, List<XcLapSetting> xcLapSetting) 
            : base(group, key, value,des)
        {
            XcLapSetting = xcLapSetting;
        }
        #endregion
    }
}
