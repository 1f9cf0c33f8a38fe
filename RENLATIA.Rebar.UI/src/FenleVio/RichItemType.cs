namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// How a row of the settings lists edits its value: in a text box or in a drop-down.
    /// </summary>
    public enum RichItemType
    {
        TextBox,
        ComboBox
    }
}
