using RENLATIA.Rebar.UI.ElemData.NewPropertyModel.PropertyComboBox;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// 计算设置值改变：方案名改变时通知派生类按方案重设受控的设置项
    /// </summary>
    public class XcCalValueChange : NotifyPropertyBase
    {
        private string faBurName;

        /// <summary>
        /// 受方案控制的设置项（柱、墙柱一类）
        /// </summary>
        protected JsonPropertyInfo jsonProperty = PropertyComboBoxHelper.GetJsonProperty(1);

        /// <summary>
        /// 方案
        /// </summary>
        public string FaBurName
        {
            get { return faBurName; }
            set
            {
                faBurName = value;
                OnPropertyChanged("FaBurName");
            }
        }

        /// <summary>
        /// Whether the settings window is editing these options; the window clears it on opening.
        /// </summary>
        public bool IsSetting { get; set; }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public virtual void SetValue()
        {
        }
    }
}
