namespace RENLATIA.SydeTro.Framework
{
    /// <summary>
    /// Keeps the editor of the project that is open and linked to the model.
    /// </summary>
    public static class ProjectMonitor
    {
        /// <summary>
        /// The editor of the open project; set by the program when it links a project, null while
        /// none is.
        /// </summary>
        public static PrjLinkEditor LinkEditor { get; set; }

        public static PrjLinkEditor CurrentPrjLinkEditor()
        {
            return LinkEditor;
        }
    }
}
