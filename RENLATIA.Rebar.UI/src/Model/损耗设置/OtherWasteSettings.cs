/*
 * Bindable pair of a waste name and its rate, with each setter raising PropertyChanged for the
 * property it set.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model.损耗设置
{
    public class OtherWasteSettings : INotifyPropertyChanged
    {
        private string wasteName;
        private string wasteRate;

        public string WasteName
        {
            get { return wasteName; }
            set
            {
                wasteName = value;
                OnPropertyChanged("WasteName");
            }
        }

        /// <summary>
        /// The rate is kept as text with no parsing or range check, so any string a view enters is
        /// stored as is.
        /// </summary>
        public string WasteRate
        {
            get { return wasteRate; }
            set
            {
                wasteRate = value;
                OnPropertyChanged("WasteRate");
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
