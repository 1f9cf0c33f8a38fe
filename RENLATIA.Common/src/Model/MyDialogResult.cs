namespace RENLATIA.Common.Model
{
    /// <summary>
    /// Dialog outcome: the button the user pressed; Retry lets a caller repeat the prompt instead of
    /// only accept or cancel.
    /// </summary>
    public enum MyDialogResult
    {
        False,

        True,

        Retry,

        OK,

        Cancel,

        Yes,

        No,

        /// <summary>
        /// Applied to all storeys, not only the current one.
        /// </summary>
        To,

        /// <summary>
        /// The window was left to draw in the model (the polygon slab's "绘制线").
        /// </summary>
        Left,

        /// <summary>
        /// The layers were chosen and saved, and the levels' layers are shown.
        /// </summary>
        Imperial
    }
}
