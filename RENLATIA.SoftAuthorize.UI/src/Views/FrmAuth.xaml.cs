/*
 * Dialog that chooses the authorization mode. The constructor titles the window from the current
 * mode flags and remembers AuthType. OK compares the new AuthType, persists it and sets the two
 * mode flags. When the point mode is chosen but IsValidDj fails, FrmAuthDj opens instead. Callers
 * read DialogResult and HasChanged to decide whether to log in again.
 */
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Arthas.Utilities;
using Winform = System.Windows.Forms;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Utils;
using CalveTia.Inf.Utils;
using MessageBox = Arthas.Controls.Metro.MetroMessageBox;
using MessageBoxButton = Arthas.Controls.Metro.MetroMessageBoxButton;

namespace RENLATIA.SoftAuthorize.UI.Views
{
	public partial class FrmAuth : MetroWindow
	{
		/// <summary>
		/// True when AuthType differs on OK from the value captured in the constructor; FrmLogin
		/// uses it to decide on a fresh UserCheck.Login.
		/// </summary>
		public bool HasChanged;

		public int CheckType; //0点及模式 ，1网络

		private int OldType;

		public FrmAuth()
		{
            string title = "星创大师认证";
            bool usingNetLogin = UserCheck.UsingNetLogin;
			if (usingNetLogin)
			{
                title = "星创大师-网络认证";
			}
            bool usingDjLogin = UserCheck.UsingDjLogin;
			if (usingDjLogin)
			{
                title = "星创大师-点及认证";
			}
            this.InitializeComponent();
            base.Title = title;
            this.OldType = UserCheck.AuthType;//获取当前授权方式
		}

		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
			this.HasChanged = (UserCheck.AuthType != this.OldType);

			this.CheckType = UserCheck.AuthType;

            // With neither mode flag set, OK only logs the session out and closes with true.
            bool flag = !UserCheck.UsingNetLogin && !UserCheck.UsingDjLogin;
			if (flag)
			{
                UserCheck.LoginOut();
			}
            else
            {
                // The mapping is inverted: CheckType 1 saves auth type 2 and CheckType 0 saves
                // auth type 1.
                bool da = this.CheckType == 1;
                if (da)
                {
                    UserCheck.SaveLoginAuthType(2); 
                    UserCheck.UsingNetLogin = true;
                    UserCheck.UsingDjLogin = false;
                }

                bool dj = this.CheckType == 0;
                if (dj)
                {
                    if (RENLATIA.SoftAuthorize.UI.Utils.UserCheck.IsValidDj())
                    {
                        UserCheck.SaveLoginAuthType(1);
                        UserCheck.UsingNetLogin = false;
                        UserCheck.UsingDjLogin = true;
                    }
                    else
                    {
                        // The return leaves this dialog open unless FrmAuthDj was confirmed, in
                        // which case it closes with true.
                        FrmAuthDj fad = new FrmAuthDj();
                        var fadR = fad.ShowDialog();
                        if (fadR == true)
                        {
                            this.DialogResult = true;
                        }
                        return;
                    }

                }
            }
			this.DialogResult = true;
		}

		private void btnCancle_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = false;
		}
	}
}
