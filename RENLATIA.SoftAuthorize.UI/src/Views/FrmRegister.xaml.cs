/*
 * Registration and profile-update window; the regist flag picks between a new account and updating
 * the current User. The user first requests a verification code, which is stored in message, and a
 * 60-second countdown relabels the button that doubles as a repeat lock. Submitting validates name
 * or phone, both password boxes and the code, then calls the service through UserCheck. Success
 * sets User and closes with DialogResult true, and each failure re-enables the submit button.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.ServiceModel;
using Arthas.Controls.Metro;
using System.Security.Cryptography;
using ProductManager.Model;
using RENLATIA.Common;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Utils;
using CalveTia.Inf;
using CalveTia.Inf.Model;
using CalveTia.Inf.Utils;
using MessageBox = Arthas.Controls.Metro.MetroMessageBox;
using MessageBoxButton = Arthas.Controls.Metro.MetroMessageBoxButton;

namespace RENLATIA.SoftAuthorize.UI.Views
{
	public partial class FrmRegister : MetroWindow
	{
		/// <summary>
		/// Drives the once-per-second countdown after a code request.
		/// </summary>
		private DispatcherTimer dtimer;
		/// <summary>
		/// Verification response from the last code request; null until one succeeds or after a
		/// request fails.
		/// </summary>
		private CheckMessageCode message;
		/// <summary>
		/// Seconds left in the countdown.
		/// </summary>
		private int n;
		private bool _isRegist;

		public FrmRegister(bool regist)
		{
			this._isRegist = regist;
			this.InitializeComponent();
			if (UserCheck.UsingNetLogin)
			{
				base.Title = "星创大师-" + (regist ? "立即注册" : "资料更新");
			}
			else
			base.Title = (regist ? "立即注册" : "资料更新");

			this.txtCellPhone.IsEnabled = regist;
			bool regist2 = this._isRegist;
			if (regist2)
			{
				this.txtCellPhone.Text = "";
			}
			else
			{
				// Update mode needs a non-null User here; the check below only guards the
				// remaining fields.
				this.txtCellPhone.Text = UserCheck.User.CellPhone;
			}
			if (UserCheck.User != null)
			{
				this.txtName.Text = UserCheck.User.Name;
				this.txtCompany.Text = UserCheck.User.UnitName;
				this.txtCompanyPhone.Text = UserCheck.User.UnitTelephone;
			}
		}

		private void dtimer_Tick(object sender, EventArgs e)
		{
			// Each tick decrements n and shows the seconds left, for example 60 becomes
			// "重新获取(59S)". At 0 the timer stops and the original label returns, which is the text
			// btnGetYZM_Click needs before it allows a new request.
			bool flag = this.n <= 0;
			if (flag)
			{
				this.dtimer.Stop();
				this.btnGetYZM.Content = "获取验证码";
			}
			else
			{
				this.n--;
				this.btnGetYZM.Content = "重新获取(" + this.n + "S)";
			}
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(false);
		}

		private void btnRegist_Click(object sender, RoutedEventArgs e)
		{
			// The button is re-enabled on every failure branch and left disabled once the window
			// closes.
			this.btnRegist.IsEnabled = false;
			if (this._isRegist)
			{
				this.regist();
			}
			else
			{
				this.Update();
			}
		}

		private void Update()
		{
			bool flag = this.txtName.Text.Trim().Length == 0;
			if (flag)
			{
				MessageBox.Show("姓名未填写!");
				this.btnRegist.IsEnabled = true;
			}
			else
			{
				bool flag2 = string.IsNullOrEmpty(this.txtPsd1.Password) || string.IsNullOrEmpty(this.txtPsd1.Password.Trim());
				if (flag2)
				{
					MessageBox.Show("请输入正确的密码!");
					this.btnRegist.IsEnabled = true;
				}
				else
				{
					bool flag3 = string.IsNullOrEmpty(this.txtPsd2.Password) || string.IsNullOrEmpty(this.txtPsd2.Password.Trim());
					if (flag3)
					{
						MessageBox.Show("请输入正确的密码!");
						this.btnRegist.IsEnabled = true;
					}
					else
					{
						bool flag4 = this.txtPsd1.Password.Trim() != this.txtPsd2.Password.Trim();
						if (flag4)
						{
							MessageBox.Show("两次输入的密码不一致!");
							this.btnRegist.IsEnabled = true;
						}
						else
						{
							UserInfo user = new UserInfo
							{
								CellPhone = this.txtCellPhone.Text.Trim(),
								Password = this.MD5Encrypt(this.txtPsd1.Password.Trim(), 32),
								UnitName = this.txtCompany.Text.Trim(),
								UnitTelephone = this.txtCompanyPhone.Text.Trim(),
								Name = this.txtName.Text.Trim(),
							    Tips = this.txtCellPhone.Text.Trim()
							};
							// A response must exist, its Id must equal its Cellphone and its Code
							// must equal the trimmed input. The phone number typed in the form is
							// not compared.
							bool flag5 = this.message == null || this.message.Cellphone == null || this.message.Id != this.message.Cellphone || this.message.Code != this.txtCellPhoneCode.Text.Trim();
							if (flag5)
							{
								MessageBox.Show("验证码错误!");
								this.btnRegist.IsEnabled = true;
							}
							else
							{
								// Profile changes go to the service on this path only when
								// UsingDjLogin is set.
								bool usingDjLogin = UserCheck.UsingDjLogin;
								if (usingDjLogin)
								{
									MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.UpdateUserInfo(user);
									bool flag6 = msgResult.Result != "success";
									if (flag6)
									{
										MessageBox.Show(msgResult.Message);
										this.btnRegist.IsEnabled = true;
									}
									else
									{
										// Re-reads the account with hashed phone and password,
										// then attaches login data marked ModifiedState 2 before
										// saving the record remotely.
										UserInfo userInfo = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.CheckLogin(this.MD5Encrypt(user.CellPhone, 32), this.MD5Encrypt(this.txtPsd1.Password.Trim(), 32), false);
										string currentLoginPassword = (LoginData.currentLoginData != null) ? LoginData.currentLoginData.PlainPassWard : "";
										LoginData item = new LoginData
										{
											Account = this.txtCellPhone.Text.Trim(),
											PassWard = this.txtPsd1.Password.Trim(),
											AutoLogin = true,
											PlainPassWard = currentLoginPassword
										};
										userInfo.CurrentLoginInfo = item;
										userInfo.CurrentLoginInfo.ModifiedState = new int?(2);
										string str = XmlSerializeHelper.XmlSerialize(userInfo, Encoding.Default);
										byte[] bytes = Encoding.Default.GetBytes(str);
										// Logs the byte length of the serialized profile sent to
										// SaveUserInfo.
										CommonHelper.LogMessage("FrmRegister_更新资料", "更新资料的msg长度为:" + bytes.Length, null);
										msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetReomoteInstance().SaveUserInfo(Encoding.Default.GetString(bytes));
										bool flag7 = msgResult.Result != "success";
										if (flag7)
										{
											MessageBox.Show(string.Format("更新个人资料错误：{0}", msgResult.Message));
											this.btnRegist.IsEnabled = true;
										}
										else
										{
											// When CheckLogin returned null, the user carried in
											// the verification response is published instead.
											UserInfo userInfo2 = this.message.User;
											bool flag8 = userInfo == null;
											if (flag8)
											{
												userInfo = userInfo2;
											}
											RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User = userInfo;
											// The current login data takes the new account,
											// password digest and plain password. It is saved
											// locally, then again to the remote store in remote
											// mode or locally otherwise.
											bool flag9 = LoginData.currentLoginData != null;
											if (flag9)
											{
												LoginData.currentLoginData.Account = this.txtCellPhone.Text.Trim();
												LoginData.currentLoginData.PassWard = this.MD5Encrypt(this.txtPsd1.Password.Trim(), 32);
												LoginData.currentLoginData.PlainPassWard = this.txtPsd1.Password.Trim();
												RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLocalLoginData(LoginData.currentLoginData);
											}
											bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
											if (remoteLoginPc)
											{
												bool flag10 = LoginData.currentLoginData != null;
												if (flag10)
												{
													LoginData.currentLoginData.Account = this.txtCellPhone.Text.Trim();
													LoginData.currentLoginData.PassWard = this.MD5Encrypt(this.txtPsd1.Password.Trim(), 32);
													LoginData.currentLoginData.PlainPassWard = this.txtPsd1.Password.Trim();
													RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLoginData(LoginData.currentLoginData);
												}
											}
											else
											{
												bool flag11 = LoginData.currentLoginData != null;
												if (flag11)
												{
													LoginData.currentLoginData.Account = this.txtCellPhone.Text.Trim();
													LoginData.currentLoginData.PassWard = this.MD5Encrypt(this.txtPsd1.Password.Trim(), 32);
													LoginData.currentLoginData.PlainPassWard = this.txtPsd1.Password.Trim();
													RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLocalLoginData(LoginData.currentLoginData);
												}
											}
											base.DialogResult = new bool?(true);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void regist()
		{
			bool flag = this.txtCellPhone.Text.Trim().Length == 0;
			if (flag)
			{
				MessageBox.Show("手机号未填写!");
				this.btnRegist.IsEnabled = true;
			}
			else
			{
				bool flag2 = string.IsNullOrEmpty(this.txtPsd1.Password) || string.IsNullOrEmpty(this.txtPsd1.Password.Trim());
				if (flag2)
				{
					MessageBox.Show("请输入正确的密码!");
					this.btnRegist.IsEnabled = true;
				}
				else
				{
					bool flag3 = string.IsNullOrEmpty(this.txtPsd2.Password) || string.IsNullOrEmpty(this.txtPsd2.Password.Trim());
					if (flag3)
					{
						MessageBox.Show("请输入正确的密码!");
						this.btnRegist.IsEnabled = true;
					}
					else
					{
						bool flag4 = this.txtPsd1.Password.Trim() != this.txtPsd2.Password.Trim();
						if (flag4)
						{
							MessageBox.Show("两次输入的密码不一致!");
							this.btnRegist.IsEnabled = true;
						}
						else
						{
							UserInfo user = new UserInfo
							{
								CellPhone = this.txtCellPhone.Text.Trim(),
								Password = this.MD5Encrypt(this.txtPsd1.Password.Trim(), 32),
								UnitName = this.txtCompany.Text.Trim(),
								UnitTelephone = this.txtCompanyPhone.Text.Trim(),
								Name = this.txtName.Text.Trim(),
							    Tips = this.txtCellPhone.Text.Trim()
							};
							bool flag5 = this.message == null || this.message.Cellphone == null || this.message.Id != this.message.Cellphone || this.message.Code != this.txtCellPhoneCode.Text.Trim();
							if (flag5)
							{
								MessageBox.Show("验证码错误!");
								this.btnRegist.IsEnabled = true;
							}
							else
							{
								// Network mode registers with the Registinfo tag and an end date
								// of today plus getEndDate() days, formatted with time 00:00:00.
								// Example: 30 gives midnight thirty days ahead. Other modes pass
								// the user alone.
								UserInfo user2 = new UserInfo();
								bool usingNetLogin = UserCheck.UsingNetLogin;
								if (usingNetLogin)
								{
									string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Messages", UserCheck.GetXmlErrorInnerXml(), "Registinfo");
									user2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.CheckLogin(tagValue, DateTime.Now.Date.AddDays((double)UserCheck.getEndDate()).ToString("yyyy-MM-dd HH:mm:ss"), user, null);
								}
								else
								{
									user2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.CheckLogin(user);
								}
								// In point mode the profile is also pushed with UpdateUserInfo,
								// and a failure there stops registration.
								bool usingDjLogin = UserCheck.UsingDjLogin;
								if (usingDjLogin)
								{
									MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.UpdateUserInfo(user);
									bool flag6 = msgResult.Result != "success";
									if (flag6)
									{
										MessageBox.Show(msgResult.Message);
										this.btnRegist.IsEnabled = true;
										return;
									}
								}
								bool flag7 = user2 != null;
								if (flag7)
								{
									// A returned ModifiedState of 3 rejects registration with a
									// prompt to change the authorization mode first.
									bool flag8 = user2.ModifiedState == 3;
									if (flag8)
									{
										MessageBox.Show("请选择单点授权后,再进行注册.");
										this.btnRegist.IsEnabled = true;
									}
									else
									{
										// Network mode attaches login data before saving remotely.
										// That is either a fresh auto-login entry with the plain
										// password or the existing entry marked ModifiedState 2. A
										// failed save stops registration.
										LoginData loginData = LoginData.currentLoginData;
										bool flag9 = this.txtName.Text.Trim().Length > 0;
										if (flag9)
										{
											user2.Name = this.txtName.Text.Trim();
										}
										bool usingNetLogin2 = UserCheck.UsingNetLogin;
										if (usingNetLogin2)
										{
											bool flag10 = loginData == null;
											if (flag10)
											{
												LoginData item = new LoginData
												{
													ModifiedState = new int?(2),
													AutoLogin = true,
													Account = this.txtCellPhone.Text.Trim(),
													PassWard = this.txtPsd1.Password.Trim(),
													PlainPassWard = this.txtPsd1.Password.Trim()
												};
												user2.CurrentLoginInfo = item;
											}
											else
											{
												loginData.ModifiedState = new int?(2);
												user2.CurrentLoginInfo = loginData;
											}
											MsgResult msgResult2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetReomoteInstance().SaveUserInfo(XmlSerializeHelper.XmlSerialize(user2, Encoding.Default));
											bool flag11 = msgResult2.Result != "success";
											if (flag11)
											{
												MessageBox.Show(string.Format("注册失败：{0}", msgResult2.Message));
												this.btnRegist.IsEnabled = true;
												return;
											}
										}
										RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User = user2;
										FrmUserMain frmUserMain = new FrmUserMain();
										base.DialogResult = new bool?(true);
									}
								}
							}
						}
					}
				}
			}
		}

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

		/// <summary>
		/// The button label doubles as the lock: any text other than the idle label refuses a new
		/// request. A phone and a name are both required. Point mode gets a service result whose
		/// Message deserializes into the response. Other modes receive the response directly. An
		/// exception clears message, so a later submit fails the code check.
		/// </summary>
		private void btnGetYZM_Click(object sender, RoutedEventArgs e)
		{
			bool flag = this.btnGetYZM.Content.ToString() != "获取验证码";
			if (flag)
			{
				MessageBox.Show("请不要频繁获取验证码!");
			}
			else
			{
				bool flag2 = this.txtCellPhone.Text.Length == 0;
				if (flag2)
				{
					MessageBox.Show("请输入手机号码!");
				}
				else
				{
					bool flag3 = this.txtName.Text.Length == 0;
					if (flag3)
					{
						MessageBox.Show("请输入姓名!");
					}
					else
					{
						this.btnGetYZM.IsEnabled = false;
						try
						{
							bool usingDjLogin = UserCheck.UsingDjLogin;
							if (usingDjLogin)
							{
								UserInfo user = UserCheck.User;
								CalveTia.Inf.Model.MsgResult checkCode = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetCheckCode(this.txtCellPhone.Text.Trim(), this.txtName.Text.Trim(), UserCheck.GetRealXmlInnerXml("Registinfo"));
								bool flag4 = checkCode != null;
								if (flag4)
								{
									bool flag5 = checkCode.Result == "success";
									if (flag5)
									{
										this.message = XmlSerializeHelper.XmlDeserialize<CheckMessageCode>(checkCode.Message, Encoding.Default);
										this.n = 60;
										this.dtimer = new DispatcherTimer();
										this.dtimer.Interval = TimeSpan.FromMilliseconds(1000.0);
										this.dtimer.Tick += this.dtimer_Tick;
										this.dtimer.Start();
										MessageBox.Show("验证码已发送!");
									}
									else
									{
										MessageBox.Show(checkCode.Message);
									}
								}
							}
							else
							{
								this.message = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetCheckCode(this.txtCellPhone.Text.Trim(), this.txtName.Text.Trim());
								this.n = 60;
								this.dtimer = new DispatcherTimer();
								this.dtimer.Interval = TimeSpan.FromMilliseconds(1000.0);
								this.dtimer.Tick += this.dtimer_Tick;
								this.dtimer.Start();
								MessageBox.Show("验证码已发送!");
							}
						}
						catch (Exception ex)
						{
							this.message = null;
							MessageBox.Show(ex.Message);
						}
						finally
						{
							// The finally block restores the idle label at once. The countdown
							// started above overwrites it on its first tick, about a second later.
							this.btnGetYZM.IsEnabled = true;
							this.btnGetYZM.Content = "获取验证码";
						}
					}
				}
			}
		}
	}
}
