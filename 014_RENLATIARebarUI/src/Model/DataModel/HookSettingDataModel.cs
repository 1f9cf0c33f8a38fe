using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    /// <summary>
    /// Hook lengths for one hook kind. Both values start at 0 until set.
    /// </summary>
    public class HookSettingDataModel:INotifyPropertyChanged
    {
        private string hookName;
        private double antiSeismic;
        private double seismic;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 钩名称
        /// </summary>
        public string HookName
        {
            get { return hookName; }
            set
            {
                hookName = value;
                OnPropertyChanged("HookName");
            }
        }


        /// <summary>
        /// 抗震
        /// </summary>
        public double AntiSeismic
        {
            get { return antiSeismic; }
            set
            {
                antiSeismic = value;
                OnPropertyChanged("AntiSeismic");
            }
        }

        /// <summary>
        /// 非抗震
        /// </summary>
        public double Seismic
        {
            get { return seismic; }
            set
            {
                seismic = value;
                OnPropertyChanged("Seismic");
            }
        }



        /// <summary>
        /// Fires on every set, even when the value is unchanged.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
