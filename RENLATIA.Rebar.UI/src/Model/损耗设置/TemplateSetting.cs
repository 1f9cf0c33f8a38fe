/*
 * Named template that groups per-diameter waste rows and other waste rows into two
 * ObservableCollections for binding; each setter stores the value and raises PropertyChanged.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model.损耗设置
{
    public  class TemplateSetting: INotifyPropertyChanged
    {
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Replacing the collection raises this notification; adding or removing items inside it is
        /// reported by the collection's own CollectionChanged instead.
        /// </summary>
        public ObservableCollection<WasteSetting> WasteSettings
        {
            get { return wasteSetting; }
            set
            {
                wasteSetting = value;
                OnPropertyChanged("WasteSettings");
            }
        }

        public ObservableCollection<OtherWasteSettings> OtherWasteSettings
        {
            get { return otherWasteSettings; }
            set
            {
                otherWasteSettings = value;
                OnPropertyChanged("OtherWasteSettings");
            }
        }

        /// <summary>
        /// Only the name is set, so both collections stay null until assigned; the notification
        /// raised here reaches no handler yet.
        /// </summary>
        public TemplateSetting(string name)
        {
            this.Name = name;
        }
        private string name;
        private ObservableCollection<WasteSetting> wasteSetting;
        private ObservableCollection<OtherWasteSettings> otherWasteSettings;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
