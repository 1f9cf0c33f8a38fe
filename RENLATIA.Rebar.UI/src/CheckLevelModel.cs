/*
 * Wraps one Revit level as a checkable item for data binding: the Name, IsChecked and ID setters
 * store the value, then raise PropertyChanged with that property's name.
 */
using System.ComponentModel;

namespace RENLATIA.Rebar.UI
{
    public class CheckLevelModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These fields are public, so assigning them directly skips change notification.
        /// </summary>
        public string name;
        public bool isCheck;
        public Autodesk.Revit.DB.ElementId levelId;

        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }
        public bool IsChecked
        {
            get { return isCheck; }
            set { isCheck = value; OnPropertyChanged("IsChecked"); }
        }
        public Autodesk.Revit.DB.ElementId ID
        {
            get { return levelId; }
            set { levelId = value; OnPropertyChanged("ID"); }
        }
        /// <summary>
        /// Raises no notification, and nothing keeps it in step with ID.
        /// </summary>
        public Autodesk.Revit.DB.Level Level { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // Only raises the event when a handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
