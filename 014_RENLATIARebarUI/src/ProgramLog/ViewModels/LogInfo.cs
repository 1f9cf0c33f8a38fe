namespace RENLATIA.Rebar.UI.ProgramLog.ViewModels
{
    /// <summary>
    /// One row of the program log window: the element the entry is about.
    /// </summary>
    public class LogInfo
    {
        /// <summary>
        /// Id of the element.
        /// </summary>
        public long Id { get; set; }
    }
}
