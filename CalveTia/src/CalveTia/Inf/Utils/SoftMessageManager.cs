namespace CalveTia.Inf.Utils
{
    /// <summary>
    /// 服务端下发的提示消息，格式为 "日期;消息"
    /// </summary>
    public static class SoftMessageManager
    {
        public static string NetTipMessage { get; set; }
    }
}
