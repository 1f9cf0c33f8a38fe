/*
 * Dialog that collects an origin string, a replacement string and a scope for the table editors'
 * replace actions. The scope list starts with five entries, with the first selected.
 * ReplaceCharScope cuts the list to 替换全部楼层 alone for any cellCount.
 */
using System.Linq;
using System.Windows;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RENLATIA.CADTools.UI
{
    /// <summary>
    /// XcReplaceChar.xaml 的交互逻辑
    /// </summary>
    public partial class XcReplaceChar : MetroWindow
    {
        public XcReplaceChar()
        {
            InitializeComponent();
            cbReplaceScope.ItemsSource = new[]
                { "替换选择单元格", "替换该列全部列", "替换该行全部列", "替换整个表格", "替换全部楼层" };
            cbReplaceScope.SelectedIndex = 0;
        }
        

        public string OriginChar { get; set; }

        public string ReplaceChar { get; set; }

        public string ReplaceScope { get; set; }

        public void ReplaceCharScope(int cellCount)
        {
            switch (cellCount)
            {
                default:
                {
                    var scopes = cbReplaceScope.ItemsSource.Cast<string>().ToList();
                    scopes.Remove("替换选择单元格");
                    scopes.Remove("替换该列全部列");
                    scopes.Remove("替换该行全部列");
                    scopes.Remove("替换整个表格");
                    cbReplaceScope.ItemsSource = scopes;
                    break;
                }
            }
            cbReplaceScope.SelectedIndex = 0;
        }

        /// <summary>
        /// When the window closes without a true DialogResult, the stored properties are written
        /// back into the text boxes and the combo box.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DialogResult != true)
            {
                TbOriginChar.Text = OriginChar;
                TbReplaceChar.Text = ReplaceChar;
                cbReplaceScope.SelectedValue = ReplaceScope;
            }
        }
    }
}
