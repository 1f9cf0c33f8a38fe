/*
 * Shows an about window that fills its version and date text when it loads, and opens a clicked
 * hyperlink's target through PublicConst.GoWeb.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Arthas.Controls.Metro;
using RENLATIA.Common;
using RENLATIA.common.Common;

namespace RENLATIA.Rebar.UI.View
{
    /// <summary>
    /// FrmAboutUs.xaml 的交互逻辑
    /// </summary>
    public partial class FrmAboutUs : MetroWindow
    {




        public FrmAboutUs()
        {
            InitializeComponent();
        }


        private void FrmAboutUs_Loaded(object sender, RoutedEventArgs e)
        {
            // The version is a fixed literal, and the date is today's date from DateUtil, not a
            // build date.
            txtVersion.Text = @"V2025";

            txtDate.Text = DateUtil.GetTodayString();
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            Hyperlink hyperlink = sender as Hyperlink;
            // The absolute form of the link's NavigateUri is passed on.
            PublicConst.GoWeb(hyperlink.NavigateUri.AbsoluteUri);
        }
    }
}
