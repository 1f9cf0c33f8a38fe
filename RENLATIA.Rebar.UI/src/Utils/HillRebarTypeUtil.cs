namespace RENLATIA.Rebar.Utils
{
    /// <summary>
    /// The kind of bar a text is read as.
    /// </summary>
    public enum HillRebarTypeUtil
    {
        /// <summary>
        /// 墙双层筋
        /// </summary>
        WallDouble
    }
}
