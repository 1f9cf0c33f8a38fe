namespace RENLATIA.SydeTro
{
    /// <summary>
    /// 本地设置：新建构件取用的缺省值
    /// </summary>
    public sealed class LocalSet
    {
        /// <summary>
        /// The values a new member starts from.
        /// </summary>
        public static LocalSet DefaultValue { get; } = new LocalSet();

        /// <summary>
        /// Starts at 1, as BaseOutput.BPT does.
        /// </summary>
        public int BPT { get; set; } = 1;
    }
}
