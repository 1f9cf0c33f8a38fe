using System.Collections.ObjectModel;

namespace RENLATIA.Rebar.UI.ProgramLog.ViewModels
{
    /// <summary>
    /// The program log window's rows.
    /// </summary>
    public class ProgramLogWindow_VM : NotificationObject
    {
        public ObservableCollection<LogInfo> LogInfos { get; set; } = new ObservableCollection<LogInfo>();
    }
}
