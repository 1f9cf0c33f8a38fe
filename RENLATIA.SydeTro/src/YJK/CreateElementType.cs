namespace RENLATIA.YJK
{
    /// <summary>
    /// The kind of record a wrapper was created as.
    /// </summary>
    enum CreateElementType
    {
        None = 0,
        YJK_BRACE_POSITION = 1
    }
}
