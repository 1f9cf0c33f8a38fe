using Arthas.Controls.Metro;
using System;
using System.Windows;
using System.Windows.Controls;

namespace RENLATIA.Rebar.UI.View.BuildAndBarView
{
    /// <summary>
    /// frmCreateWindowsLintelSubform.xaml 的交互逻辑
    /// </summary>
    public partial class frmCreateWindowsLintelSubform : MetroWindow
    {
        /// <summary>
        /// Set by Button_Click. The caller reads them with IsTrue after the dialog closes.
        /// </summary>
        public double windowsCillHeigth;
        public double windowsHeigth;

        public bool IsTrue;
        public frmCreateWindowsLintelSubform()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                this.windowsCillHeigth = Convert.ToDouble(this.textWindowsCillHeigth.Text);
                // The sill height must be over 300; 300 itself is rejected. The range check sits
                // inside the try block, so an out-of-range value and unparsable text get separate
                // messages.
                if (windowsCillHeigth <= 300)
                {
                    MetroMessageBox.Show(this, "下窗垫高度过小，请重新输入");
                    this.IsTrue = false;
                    return;
                }
            }
            catch (Exception)
            {
                // Catches text that cannot be parsed, such as "" or "abc". DialogResult is left
                // unset, so the window stays open for correction.
                MetroMessageBox.Show(this, "下窗垫高度值填入信息有误，请重新填写");
                this.IsTrue = false;
                return;
            }


            try
            {
                this.windowsHeigth = Convert.ToDouble(this.textWindowsHeigth.Text);
                // The window height must be over 1000; 1000 itself is rejected.
                if (windowsHeigth <= 1000)
                {
                    MetroMessageBox.Show(this, "窗户高度过小，请重新输入");
                    this.IsTrue = false;
                    return;
                }
            }
            catch (Exception)
            {
                MetroMessageBox.Show(this, "窗户高度填入信息有误，请重新填写");
                this.IsTrue = false;
                return;
            }

                // Reached only when both checks pass, for example sill 900 and height 1500.
                this.IsTrue = true;
            this.DialogResult = true;
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Hide();
            this.IsTrue = false;
            this.DialogResult = false;
            return;
        }
    }
}
