/*
 * A settings row that passes group, key, value and description to its base and also holds one node
 * object.
 */
namespace RENLATIA.Rebar.UI.FenleVio
{
    public class NodeSettingModel : RichItemViewModel
    {
        #region
        private object xcNodeProperty;
        #endregion
        #region 属性
        public object XcNodeProperty
        {
            get => xcNodeProperty;
            set
            {
                // Null assignments are dropped and the earlier object stays, so a null constructor
                // argument leaves the property null.
                if (value != null)
                {
                    xcNodeProperty = value;
                }
            }
        }
        #endregion
        #region 构造
        public NodeSettingModel(string group, string key, string value, string des, object xcNodeProperty) 
            : base(group, key, value,des)
        {
            XcNodeProperty = xcNodeProperty;
        }
        #endregion
    }
}
