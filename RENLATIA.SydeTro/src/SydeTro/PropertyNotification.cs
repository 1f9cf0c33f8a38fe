namespace RENLATIA.SydeTro
{
    /// <summary>
    /// Kinds of change a member reports besides its own properties: a change of its constraints
    /// (such as the lock), or one that its synchronised copies follow automatically.
    /// </summary>
    public enum PropertyNotification
    {
        ConstrainModified,
        AutoSyncModified,
    }
}
