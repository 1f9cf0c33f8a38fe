namespace ProductManager
{
    /// <summary>
    /// 程序的产品信息
    /// </summary>
    public static class ApplicationRoot
    {
        //子产品名，用于窗口标题
        public static string SubProductName { get; set; } = string.Empty;
    }
}
