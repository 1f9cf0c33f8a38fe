/*
 * Bindable grid row holding up to three diameter and waste-rate pairs as strings; each of the six
 * setters raises PropertyChanged with its own property name, while Number and Letter are plain
 * auto-properties.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model.损耗设置
{
    public class WasteSetting : INotifyPropertyChanged
    {


        /// <summary>
        /// Values are text with no parsing, so a diameter and its rate are paired only by their
        /// shared suffix, for example Diameter2 with WasteRate2.
        /// </summary>
        public string Diameter1
        {
            get { return diameter1; }
            set
            {
                diameter1 = value;
                OnPropertyChanged("Diameter1");
            }
        }

        public string WasteRate1
        {
            get { return wasteRate1; }
            set
            {
                wasteRate1 = value;
                OnPropertyChanged("WasteRate1");
            }
        }

        public string Diameter2
        {
            get { return diameter2; }
            set
            {
                diameter2 = value;
                OnPropertyChanged("Diameter2");
            }
        }

        public string WasteRate2
        {
            get { return wasteRate2; }
            set
            {
                wasteRate2 = value;
                OnPropertyChanged("WasteRate2");
            }
        }

        public string Diameter3
        {
            get { return diameter3; }
            set
            {
                diameter3 = value;
                OnPropertyChanged("Diameter3");
            }
        }

        public string WasteRate3
        {
            get { return wasteRate3; }
            set
            {
                wasteRate3 = value;
                OnPropertyChanged("WasteRate3");
            }
        }


        private string diameter1;
        private string wasteRate1;

        private string diameter2;
        private string wasteRate2;

        private string diameter3;
        private string wasteRate3;


        /// <summary>
        /// Each setter passes a literal name here, and it must match the property name exactly for
        /// bindings to refresh.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The row's number in its grid, and its letter.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Number and Letter raise no notification, so a bound view does not refresh when either
        /// changes after binding.
        /// </summary>
        public int Letter { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
