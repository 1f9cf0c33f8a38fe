namespace RENLATIA.Common.Model
{
    /// <summary>
    /// Three-state dialog outcome; Retry lets a caller repeat the prompt instead of only accept or
    /// cancel.
    /// </summary>
    public enum MyDialogResult
    {
        False,

        True,

        Retry,

        OK,

        Cancel,

        Yes
    }
}
