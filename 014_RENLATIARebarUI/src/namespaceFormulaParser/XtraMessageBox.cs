namespace namespaceFormulaParser
{
    /// <summary>
    /// A message with an OK button.
    /// </summary>
    public static class XtraMessageBox
    {
        public static void Show(string message)
        {
            System.Windows.MessageBox.Show(message);
        }
    }
}
