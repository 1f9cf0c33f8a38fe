namespace RENLATIA.SydeTro
{
    /// <summary>
    /// How a child object added under another one gets its SID.
    /// </summary>
    public enum NodeIDEnum
    {
        /// <summary>
        /// No scheme: a child without SID gets a new unique one.
        /// </summary>
        NONE = 0,
    }
}
