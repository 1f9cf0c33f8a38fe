/*
 * A settings row that passes group, key, value and description to its base and also keeps one
 * extra calculation object.
 */
namespace RENLATIA.Rebar.UI.FenleVio
{
    public class CalSettingModel : RichItemViewModel
    {
        #region
        private object xcCalProperty;
        #endregion
        #region 属性
        public object XcCalProperty
        {
            get => xcCalProperty;
            set
            {
                // A null assignment is ignored and the earlier object stays, so a null constructor
                // argument leaves the property null.
                if (value != null)
                {
                    xcCalProperty = value;
                }
            }
        }
        #endregion
        #region 构造
        public CalSettingModel(string group, string key, string value, string des, object xcCalProperty) 
            : base(group, key, value,des)
        {
            XcCalProperty = xcCalProperty;
        }
        #endregion
    }
}
