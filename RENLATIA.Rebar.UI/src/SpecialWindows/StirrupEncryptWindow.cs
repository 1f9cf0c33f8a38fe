/*
 * Dialog that edits a StirrupEncryptModel through data binding. The model becomes the DataContext,
 * so bound edits land on the caller's object directly; OK only closes the dialog with true.
 */
using System.Windows;
using System.Windows.Controls;
using RENLATIA.Rebar.UI.FenleVio;
using Xceed.Wpf.Toolkit;
using System.Data.SqlClient;
using System.Windows.Interop;
using RENLATIA.Common;
using System.Windows.Media.Animation;
using RENLATIA.Rebar.UI.Model;
using Newtonsoft.Json;
using System.Data.SQLite;
namespace RENLATIA.Rebar.UI.SpecialWindows
{
    /// <summary>
    /// 梁箍筋加密设置窗口
    /// </summary>
    /// 
    public partial class StirrupEncryptWindow : Window
    {
        #region 变量
        private FenleVio.StirrupEncryptModel stirrupEncryptModel;

        #endregion
        public StirrupEncryptWindow(FenleVio.StirrupEncryptModel _stirrupEncryptModel)
        {
            // Init has to run first, because it calls InitializeComponent, which creates
            // encryptArea before it is focused.
            Init();
            this.stirrupEncryptModel = _stirrupEncryptModel;
            this.DataContext = stirrupEncryptModel;

           
        }

        private void Init()
        {
            InitializeComponent();
           
            this.encryptArea.Focus();
        }

        private void btn_OK_Click(object sender, RoutedEventArgs e)
        {
            

            this.DialogResult = true;
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
           
            // Closing without setting DialogResult makes ShowDialog return false. Edits already
            // made through the bindings are not undone here.
            this.Close();
        }

        private void rad_Atlas_Checked(object sender, RoutedEventArgs e)
        {
            
            
        }

        private void rad_Encrypt_Checked(object sender, RoutedEventArgs e)
        {
            
            
        }
    }
}
