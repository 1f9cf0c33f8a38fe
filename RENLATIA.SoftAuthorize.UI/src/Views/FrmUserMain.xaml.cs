/*
 * Account-information window. Load sets the title, then chooses the visibility and text of the
 * update link from the login mode, AuthKey and authorization state. It shows the PC name and phone
 * and the validity date, with the expired state taking priority. The update link opens the profile
 * update and closes this window with true after a confirmed update. Exit turns off saved
 * auto-login for the custom binding, logs out and closes with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Winform = System.Windows.Forms;
using Arthas.Controls.Metro;
using ProductManager.Model;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Utils;

namespace RENLATIA.SoftAuthorize.UI.Views
{
	public partial class FrmUserMain : MetroWindow
	{
		public FrmUserMain()
		{
			this.InitializeComponent();
		}

		private void FrmUserMain_Loaded(object sender, RoutedEventArgs e)
		{
			string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("ManagerInf", UserCheck.GetXmlErrorInnerXml(), "Title");
			bool flag = tagValue != "";
			if (flag)
			{
				tagValue += "-";
			}
			base.Title = "星创大师" + ProductManager.ApplicationRoot.SubProductName + "-" + tagValue + "账户信息";
			bool usingNetLogin = UserCheck.UsingNetLogin;
			if (usingNetLogin)
			{
				// Network mode shows the link only in remote-login mode, and hides it again when
				// IsAuthorized(2) is true.
				bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
				((FrameworkElement)this.linkUpdate.Parent).Visibility = (remoteLoginPc ? Visibility.Visible : Visibility.Hidden);
				bool value = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.IsAuthorized(2);
				if (value)
				{
					((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Hidden;
				}
			}
			else
			{
				// Other modes decide by AuthKey. An empty key offers activation, "No Verify" hides
				// the link, and otherwise an authorized key hides it while an unauthorized one
				// offers a change. The agreement and exit links are hidden in these modes.
				bool flag2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.AuthKey == "";
				if (flag2)
				{
					((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Visible;
					this.linkUpdate.Inlines.Clear();
					this.linkUpdate.Inlines.Add("激活");
				}
				else
				{
					bool flag3 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.AuthKey == "No Verify";
					if (flag3)
					{
						((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Hidden;
					}
					else
					{
						bool value2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.IsAuthorized(1);
						if (value2)
						{
							((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Hidden;
						}
						else
						{
							((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Visible;
							this.linkUpdate.Inlines.Clear();
							this.linkUpdate.Inlines.Add("更改授权");
						}
					}
				}
				((FrameworkElement)this.linkXy.Parent).Visibility = Visibility.Hidden;
				((FrameworkElement)this.linkExit.Parent).Visibility = Visibility.Hidden;
			}
			UserInfo user = UserCheck.User;
			// User must be non-null here, as it is read without a check.
			this.txtKey.Text = user.PcName + "\r\n" + user.CellPhone;
			string tagValue2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Messages", RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetXmlErrorInnerXml(), "ValidInfo");
			bool flag4 = tagValue2 != "";
			if (flag4)
			{
				// Permanent grants, with end years above 3000, hide the link. Other dates show an
				// expiry and offer renewal. The status-3 check runs last, so activation overrides
				// both.
				DateTime t = Convert.ToDateTime(tagValue2).Date;
				bool flag5 = t.Year > 3000;
				if (flag5)
				{
					this.txtEndDate.Text = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false);
					((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Hidden;
				}
				else
				{
					this.txtEndDate.Text = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false) + " 到期";
					((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Visible;
					this.linkUpdate.Inlines.Clear();
					this.linkUpdate.Inlines.Add("续费");
				}
				bool flag6 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.IsValidUser(user, 0) == 3;
				if (flag6)
				{
					((FrameworkElement)this.linkUpdate.Parent).Visibility = Visibility.Visible;
					this.linkUpdate.Inlines.Clear();
					this.linkUpdate.Inlines.Add("激活");
					this.txtEndDate.Text = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false) + " 到期 ";
				}
			}
		}

		private void linkUpdate_Click(object sender, RoutedEventArgs e)
		{
			FrmRegister frmRegister = new FrmRegister(false);
			bool? flag = frmRegister.ShowDialog();
			bool flag2 = flag == true;
			if (flag2)
			{
				base.DialogResult = new bool?(true);
			}
		}

		private void linkXy_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(false);
		}

		private void linkExit_Click(object sender, RoutedEventArgs e)
		{
			string remotePcServerName = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetRemotePcServerName();
			bool flag = remotePcServerName == "CustomBinding_IProductManageInf";
			if (flag)
			{
				CalveTia.Inf.IProductManageInf remoteInstance = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetRemoteInstance(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetRemoteUri(), remotePcServerName);
				bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
				if (remoteLoginPc)
				{
				LoginData loginData = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
					bool flag2 = loginData != null;
					if (flag2)
					{
						loginData.AutoLogin = false;
						RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLoginData(loginData);
					}
				}
			}
			// Like FrmMain's exit, it clears isUserLogin and logs out before closing, here with
			// DialogResult false.
			UserCheck.isUserLogin = false;
			UserCheck.LoginOut();
			this.linekClose_Click(sender, e);
		}

		private void linekClose_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = new bool?(false);
			this.Close();
		}
	}
}
