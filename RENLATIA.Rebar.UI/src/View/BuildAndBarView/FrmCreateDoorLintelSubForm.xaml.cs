/*
 * Shows a small dialog that reads a door offset and a door height as doubles and reports success
 * through IsTrue and DialogResult.
 */
using Arthas.Controls.Metro;
using System;
using System.Windows;
using System.Windows.Controls;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView
{
    /// <summary>
    /// FrmCreateDoorLintelSubForm.xaml 的交互逻辑
    /// </summary>
    public partial class frmCreateDoorLintelSubForm : MetroWindow
    {
        public double doorOffset;
        public double doorHeigth;

        public bool IsTrue;

        public frmCreateDoorLintelSubForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each text box is converted separately. On a format failure a message is shown and
        /// DialogResult is set to false, which closes a dialog shown with ShowDialog. Only the
        /// format is checked, so zero and negative numbers are accepted.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                doorOffset = Convert.ToDouble(this.textDoorOffset.Text);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "门偏移量填入信息有误，请重新填写");
                this.DialogResult = false;
                return;
            }
            try
            {
                doorHeigth = Convert.ToDouble(this.textDoorHeigth.Text);
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "门高度量填入信息有误，请重新填写");
                this.DialogResult = false;
                return;
            }

            this.IsTrue = true;
            this.DialogResult = true;
        }

        /// <summary>
        /// Cancel: hides the window and reports false through IsTrue and DialogResult.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Hide();
            this.IsTrue = false;
            this.DialogResult = false;
            return;
        }
    }
}
