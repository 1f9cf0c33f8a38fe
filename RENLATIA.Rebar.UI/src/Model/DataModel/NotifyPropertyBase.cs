/*
 * Base for bindable models: OnPropertyChanged is public, so any holder of an instance may raise a
 * change for any property name.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI.Model.DataModel
{
    public class NotifyPropertyBase : INotifyPropertyChanged
    {
     
            public void OnPropertyChanged(string propertyName)
            {

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            public event PropertyChangedEventHandler PropertyChanged;
        
    }
}
