namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// How the user picks the elements to work on: all of them, a part, by box, by view or by family.
    /// </summary>
    public enum XcSelectStyle
    {
        All,
        Part,
        BOX,
        VIEW,
        FAMILY
    }
}
