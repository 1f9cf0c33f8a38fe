using Arthas.Controls.Metro;

namespace RENLATIA.CADTools.Util
{
    /// <summary>
    /// 以 Arthas 样式的提示框显示提示
    /// </summary>
    public static class XcArthasMessageBox
    {
        public static void Show(string message)
        {
            MetroMessageBox.Show(message, "提示");
        }
    }
}
