/*
 * Rename dialog: before showing it, the caller sets oldName and the text box Tag, and Loaded
 * copies oldName into the box. OK then reads the trimmed text into newName and the Tag back into
 * oldName.
 */
using System;
using System.Windows;
using Arthas.Controls.Metro;
using Newtonsoft.Json;
using RENLATIA.Common.Extensions;

namespace RENLATIA.Rebar.UI {
    /// <summary>
    /// FrmUpdateColumnName.xaml 的交互逻辑
    /// </summary>
    public partial class FrmUpdateColumnName:MetroWindow {
        public string newName;
        public string oldName;
        /// <summary>
        /// True when the window closed through OK with a new name.
        /// </summary>
        public bool IsSuccess;
        public FrmUpdateColumnName() {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e) {
            newName = txtName.Text.Trim();
            oldName = txtName.Tag.Cast<string>();
            // A blank or whitespace-only name keeps the dialog open with a prompt, and IsSuccess
            // keeps its previous value.
            if (!string.IsNullOrEmpty(newName)) {
                this.IsSuccess = true;
                this.Close();
            }
            else {
                RENLATIA.Common.XCMessageBox.Show("请输入新的名称！");
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e) {
            this.IsSuccess = false;
            this.Close();
        }



        private void MetroWindow_Loaded(object sender, RoutedEventArgs e) {
            txtName.Text = oldName;
        }
    }
}
