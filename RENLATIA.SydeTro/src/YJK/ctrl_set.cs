namespace RENLATIA.YJK
{
    /// <summary>
    /// The settings the import form holds while a model is read.
    /// </summary>
    static class ctrl_set
    {
        /// <summary>
        /// The values of the main form.
        /// </summary>
        public static MainFormSettings form_main { get; } = new MainFormSettings();
    }
}
