/*
 * Holds one hook's name, draw coefficient and reserved value as a bindable row; each setter stores
 * its value and then raises PropertyChanged through OnPropertyChanged, so a bound view refreshes
 * on every assignment.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    public class HookSettingDataModel:INotifyPropertyChanged
    {
        private string hookName;
        private double drawCoefficient;
        private double retain;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 钩名称
        /// </summary>
        public string HookName
        {
            get { return hookName; }
            // There is no equality check here or in the other setters, so assigning the same value
            // still raises the notification.
            set
            {
                hookName = value;
                OnPropertyChanged("HookName");
            }
        }


        /// <summary>
        /// 绘制系数
        /// </summary>
        public double DrawCoefficient
        {
            get { return drawCoefficient; }
            set
            {
                drawCoefficient = value;
                OnPropertyChanged("DrawCoefficient");
            }
        }

        /// <summary>
        /// 预留
        /// </summary>
        public double Retain
        {
            get { return retain; }
            set
            {
                retain = value;
                OnPropertyChanged("Retain");
            }
        }



        /// <summary>
        /// The null-conditional invoke means raising a change with no subscribers does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
