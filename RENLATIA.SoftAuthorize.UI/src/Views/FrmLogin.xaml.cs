/*
 * Login window. The constructor sets the title from the Tips tag and prefills account and password
 * from saved login data: the remote-saved entry when GetRemoteLoginPc is on, otherwise the local
 * one. The login button validates the fields, then Login authenticates through UserCheck. On
 * success it builds and saves LoginData, ends any previous session, publishes User, LoginTime and
 * currentLoginData, and closes with true. The change-mode link opens FrmAuth and may refill and
 * submit the form automatically.
 */
using System;
using System.Text;
using Winform = System.Windows.Forms;
using System.Windows;
using Arthas.Controls.Metro;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Utils;
using System.Security.Cryptography;
using CalveTia.Inf.Utils;
using ProductManager.Model;
using CalveTia.Inf.Model;
using MessageBox = Arthas.Controls.Metro.MetroMessageBox;
using MessageBoxButton = Arthas.Controls.Metro.MetroMessageBoxButton;

namespace RENLATIA.SoftAuthorize.UI.Views
{
	public partial class FrmLogin : MetroWindow
	{
		/// <summary>
		/// True when no Tips tag exists; it also makes Login send hashed account and password to
		/// CheckLogin.
		/// </summary>
		public bool ShowMsg;

		/// <summary>
		/// 1 means success, 0 means failure or exception, and -1 means a field check or service
		/// rejection.
		/// </summary>
		public int Result;

		public bool autoLogin;

		public FrmLogin()
		{
			this.InitializeComponent();
			this.autoLogin = this.GetAutoLogin();
			string tagValue = UserCheck.GetTagValue("ManagerInf", UserCheck.GetXmlErrorInnerXml(), "Tips");
			bool flag = string.IsNullOrEmpty(tagValue);
			if (flag)
			{
				this.ShowMsg = true;
				base.Title = "软件登录";
			}
			else
			{
				this.ShowMsg = false;
				base.Title = tagValue;
			}
			bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
			bool flag2 = remoteLoginPc;
			if (flag2)
			{
				LoginData loginData = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
				bool flag3 = loginData != null;
				// Prefill only happens when saved data exists and auto-login is enabled. An empty
				// stored password, meaning remember was off, leaves remember unchecked.
				if (flag3 && UserCheck.GetAutoLogin() == true)
				{
					this.boxAutoLogin.IsChecked = new bool?(true);
					this.boxRemember.IsChecked = new bool?(loginData.PassWard != "");
					this.txtCellPhone.Text = loginData.Account;
					this.txtPassword.Password = UserCheck.Decrypt(loginData.PassWard);
				}
			}
			else
			{
				LoginData loginData2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetLocalLoginData();
				bool flag4 = loginData2 != null;
				if (flag4)
				{
					this.boxAutoLogin.IsChecked = new bool?(false);
					this.boxRemember.IsChecked = new bool?(loginData2.PassWard != "");
					this.txtCellPhone.Text = loginData2.Account;
					this.txtPassword.Password = UserCheck.Decrypt(loginData2.PassWard);
				}
			}
		}

		public bool GetAutoLogin()
		{
			bool? autoLogin = UserCheck.GetAutoLogin();
			bool flag = autoLogin == true;
			return flag;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(false);
		}

		private void btnLogin_Click(object sender, RoutedEventArgs e)
		{
			// The button stays disabled during the synchronous call; on result 1 the window
			// closes.
			this.btnLogin.IsEnabled = false;
			this.Result = this.Login();
			bool flag = this.Result == 1;
			if (flag)
			{
				base.DialogResult = new bool?(true);
			}
			this.btnLogin.IsEnabled = true;
		}

		public int Login()
		{
			bool flag = string.IsNullOrEmpty(this.txtCellPhone.Text.Trim());
			int result;
			if (flag)
			{
				MessageBox.Show("请输入正确的账户!");
				result = -1;
			}
			else
			{
				// Whitespace-only passwords are rejected, and the accepted password is trimmed
				// below.
				bool flag2 = string.IsNullOrEmpty(this.txtPassword.Password) || string.IsNullOrEmpty(this.txtPassword.Password.Trim());
				if (flag2)
				{
					MessageBox.Show("请输入正确的密码!");
					result = -1;
				}
				else
				{
					string cellPhone = this.txtCellPhone.Text.Trim();
					string text = this.txtPassword.Password.Trim();
					result = this.Login(cellPhone, text);
				}
			}
			return result;
		}

		/// <summary>
		/// Same salted hex digest as the other windows: bit 32 gives 32 lower-case hex characters,
		/// 16 gives the middle 16, and any other value gives an empty string.
		/// </summary>
		public string MD5Encrypt(string password, int bit)
		{
			MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
			byte[] bytes = Encoding.Default.GetBytes("@@ *** " + password);
			byte[] array = mD5CryptoServiceProvider.ComputeHash(bytes);
			StringBuilder stringBuilder = new StringBuilder(32);
			byte[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				byte b = array2[i];
				bool flag = bit == 32;
				if (flag)
				{
					stringBuilder.Append(b.ToString("x").PadLeft(2, '0'));
				}
				else
				{
					bool flag2 = bit == 16;
					if (flag2)
					{
						stringBuilder.Append(b.ToString("x").PadLeft(2, '0'));
					}
				}
			}
			string result = stringBuilder.ToString();
			bool flag3 = bit == 32;
			if (flag3)
			{
				result = result.ToLower();
			}
			bool flag4 = bit == 16;
			if (flag4)
			{
				result = result.Substring(8, 16).ToLower();
			}
			return result;
		}

		public int Login(string cellPhone, string psd)
		{
			try
			{
				// Point-mode pre-check sends the phone and hashed password to UserLogin. A
				// non-success reply shows its message and returns -1; a null reply carries on.
				// From here psd holds the digest, so later MD5Encrypt(psd) calls hash it again.
				bool usingDjLogin = UserCheck.UsingDjLogin;
				if (usingDjLogin)
				{
					psd = this.MD5Encrypt(psd, 32);
					UserInfo user = new UserInfo
					{
						CellPhone = cellPhone,
						Password = psd
					};
					MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.UserLogin(user);
					bool flag = msgResult != null;
					if (flag)
					{
						bool flag2 = msgResult.Result != "success";
						if (flag2)
						{
							MessageBox.Show(msgResult.Message);
							return -1;
						}
					}
				}
				UserInfo user2 = new UserInfo();
				bool showMsg = this.ShowMsg;
				if (showMsg)
				{
					// With ShowMsg set, both account and password are hashed before CheckLogin;
					// otherwise they are passed as typed. A null user means the credentials were
					// not accepted.
					user2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.CheckLogin(this.MD5Encrypt(cellPhone, 32), this.MD5Encrypt(psd, 32), true);
				}
				else
				{
					user2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.CheckLogin(cellPhone, psd, false);
				}
				bool flag3 = user2 != null;
				if (flag3)
				{
					// PassWard starts as the digest. With remember checked it becomes
					// UserCheck.Encrypt(psd), which the constructor reverses with Decrypt. With
					// remember unchecked it is empty, which the constructor reads as not
					// remembered.
					LoginData item = new LoginData
					{
					UiKey = UserCheck.LoginUikeyName,
						Account = cellPhone,
						PassWard = this.MD5Encrypt(psd, 32),
						AutoLogin = (this.boxAutoLogin.IsChecked == true),
						PlainPassWard = psd
					};
					bool flag4 = this.boxRemember.IsChecked == true;
					if (flag4)
					{
						item.PassWard = UserCheck.Encrypt(psd);
						item.PlainPassWard = psd;
					}
					else
					{
						item.PassWard = "";
					}
					// Saved to the remote store only in remote-login mode; the local copy is
					// written every time.
					bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
					if (remoteLoginPc)
					{
						RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLoginData(item);
					}
				// Any existing session is logged out before this login replaces currentLoginData.
				if(LoginData.currentLoginData!=null)
				{
					UserCheck.LoginOut();

				}
                    RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLocalLoginData(item);
					RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User = user2;
					RENLATIA.SoftAuthorize.UI.Utils.UserCheck.LoginTime = DateTime.Now;
					LoginData.currentLoginData = item;
					RENLATIA.SoftAuthorize.UI.Utils.UserCheck.IsUnReg = true;
					return 1;
				}
				return 0;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return 0;
		}

		private void linkRegist_Click(object sender, RoutedEventArgs e)
		{
			FrmRegister frmRegister = new FrmRegister(true);
			frmRegister.ShowDialog();
		}

		private void linkUpdate_Click(object sender, RoutedEventArgs e)
		{
			this.btnLogin.IsEnabled = false;
			// Disables the login button, then re-enables it straight away while the window is
			// visible.
			bool visible = base.Visibility == Visibility.Visible;
			if (visible)
			{
				this.btnLogin.IsEnabled = true;
			}
		}

		/// <summary>
		/// After a confirmed FrmAuth in remote mode, the form is refilled from saved data. Saved
		/// auto-login submits at once through btnLogin_Click. With no saved data and a changed
		/// mode, UserCheck.Login runs afresh.
		/// </summary>
		private void linkChangeModel_Click(object sender, RoutedEventArgs e)
		{
			FrmAuth frmAuth = new FrmAuth();
			bool? flag = frmAuth.ShowDialog();
			bool flag2 = flag == true;
			if (flag2)
			{
				bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
				if (remoteLoginPc)
				{
					LoginData loginData = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
					bool flag3 = loginData != null;
					if (flag3)
					{
						bool flag4 = loginData.AutoLogin;
						if (flag4)
						{
							this.boxAutoLogin.IsChecked = new bool?(true);
							this.boxRemember.IsChecked = new bool?(loginData.PassWard != "");
							this.txtCellPhone.Text = loginData.Account;
							this.txtPassword.Password = UserCheck.Decrypt(loginData.PassWard);
							this.btnLogin_Click(sender, new RoutedEventArgs());
						}
						else
						{
							this.boxAutoLogin.IsChecked = new bool?(false);
							this.boxRemember.IsChecked = new bool?(loginData.PassWard != "");
							this.txtCellPhone.Text = loginData.Account;
							this.txtPassword.Password = UserCheck.Decrypt(loginData.PassWard);
						}
					}
					else
					{
						bool needRefresh = frmAuth.HasChanged;
						if (needRefresh)
						{
							UserCheck.Login();
						}
					}
				}
			}
		}
	}
}
