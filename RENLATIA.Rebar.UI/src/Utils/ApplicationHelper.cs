namespace RENLATIA.Rebar.UI.Utils
{
    /// <summary>
    /// What the settings window tells the rest of the program: that the platform information
    /// file, the settings data and the default bar numbers have changed.
    /// </summary>
    public static class ApplicationHelper
    {
        public static PlatformInfoState PlatformInfoFileStatus { get; set; }

        public static DataState DataChangeState { get; set; }

        public static DataState SetDefaultRebarNum { get; set; }
    }

    /// <summary>
    /// The platform information file's state; UNCHANGED until the settings window opens.
    /// </summary>
    public enum PlatformInfoState
    {
        UNCHANGED,
        MODIFIED,
    }

    /// <summary>
    /// A set of data's state; UNCHANGED until it is saved anew.
    /// </summary>
    public enum DataState
    {
        UNCHANGED,
        MODIFIED,
    }
}
