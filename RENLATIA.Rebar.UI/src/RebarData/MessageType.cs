namespace RENLATIA.RebarData
{
    /// <summary>
    /// What a settings window's message is about.
    /// </summary>
    public enum MessageType
    {
        UpdateLap,
        UpdateStirrup,
        ColumnPanelIsChecked,
        StirrupBeamType,
        StirrupColumnValue,
        StirrupBeamValue
    }
}
