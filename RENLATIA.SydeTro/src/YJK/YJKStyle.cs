namespace RENLATIA.YJK
{
    /// <summary>
    /// The layout of a section record's parts: v4_1 from file version 4.1 (YJK_V_4_1) on, v4_0
    /// before it.
    /// </summary>
    enum YJKStyle
    {
        v4_0 = 0,
        v4_1 = 1
    }
}
