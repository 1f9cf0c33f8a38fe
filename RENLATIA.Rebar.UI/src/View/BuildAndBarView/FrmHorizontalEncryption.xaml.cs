/*
 * Shows a dialog that collects a use-line flag, left and right distances as positive integers, and
 * a rebar text, then closes with DialogResult true.
 */
using System.Windows;
using Arthas.Controls.Metro;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.Revit;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView {
    /// <summary>
    /// FrmHorizontalEncryption.xaml 的交互逻辑
    /// </summary>
    public partial class FrmHorizontalEncryption : MetroWindow {
        public bool IsUseLine = false;
        public int LeftDistance;
        public int RightDistance;
        public string RebarInfo = "";

        public FrmHorizontalEncryption() {

            InitializeComponent();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e) {
            if (cbUseLine.IsChecked == true) {
                IsUseLine = true;
            } else {
                IsUseLine = false;
            }
            // int.TryParse leaves 0 on failure, so non-integer text fails the check below. For
            // example, "12.5" becomes 0 and shows the message, "-3" parses but is rejected, and
            // "40" is accepted.
            int.TryParse(textLeft.Text, out LeftDistance);
            int.TryParse(textRight.Text, out RightDistance);
            if (LeftDistance <= 0 || RightDistance <= 0) {
                MessageBox.Show("请输入有效数字");
                return;
            }
            // Read only after both distances are valid; the text is not checked for being empty.
            RebarInfo = cbbRebarInfo.Text;
            this.DialogResult = true;
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
        }

        /// <summary>
        /// The handler is empty, so loading sets no defaults.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {

        }
    }
}
