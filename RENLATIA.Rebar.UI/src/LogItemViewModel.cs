/*
 * Wraps one program log record for a list, adding a selection flag and display text whose setters
 * raise change notification through SetProperty.
 */
using RENLATIA.Common.Model;

namespace RENLATIA.Rebar.UI
{
    public class LogItemViewModel : NotificationObject
    {
        private bool isSelected;
        private string logState;

        public XcProgramlog Programlog { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set => SetProperty(ref isSelected, value);
        }

        public string LogState
        {
            get => logState;
            set => SetProperty(ref logState, value);
        }

    }
}
