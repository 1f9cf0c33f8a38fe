/*
 * Account and licence status window. Load builds the title from the product name, the Title tag
 * and the validity text. It shows the update and change-mode links only in remote-login mode and
 * fills the grid from User and the stored auth record. Callers read ResultCode: 1 after exit and
 * logout, 3 after a confirmed mode change, and 2 set on load when IsValidUser returns 3. The close
 * link keeps whatever ResultCode holds and returns true; linkXy returns false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml;
using RENLATIA.SoftAuthorize.UI.ElemData;
using Winform = System.Windows.Forms;
using System.Collections.Generic;
using Arthas.Controls.Metro;
using ProductManager.Model;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Arthas.Utilities;
using RENLATIA.Common;
using CalveTia.Inf;
using RENLATIA.SoftAuthorize.UI.Utils;
using MessageBox = Arthas.Controls.Metro.MetroMessageBox;
using MessageBoxButton = Arthas.Controls.Metro.MetroMessageBoxButton;

namespace RENLATIA.SoftAuthorize.UI.Views
{
	public partial class FrmMain : MetroWindow
	{
		/// <summary>
		/// Starts at 0, which no caller acts on.
		/// </summary>
		public int ResultCode;

		public FrmMain()
		{
			this.InitializeComponent();
		}

		private void FrmMain_Loaded(object sender, RoutedEventArgs e)
		{
			XmlDataDocument xmlDataDocument = new XmlDataDocument();
			xmlDataDocument.LoadXml(UserCheck.GetXmlErrorInnerXml());
			// The ValidInfo text is parsed with Convert.ToDateTime, so non-date text throws during
			// load.
			string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Messages", xmlDataDocument.DocumentElement.InnerXml, "ValidInfo");
			bool flag = tagValue != "";
			if (flag)
			{
				DateTime t = Convert.ToDateTime(tagValue).Date;
				bool flag2 = t.Year > 3000;
				if (flag2)
				{
					tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false);
				}
				else
				{
					tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false) + " 到期";
				}
				// Status 3 replaces the validity text with the unauthorized label and presets
				// ResultCode 2, so closing with the close link also reports 2.
				bool flag3 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.IsValidUser(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User, 0) == 3;
				if (flag3)
				{
					this.ResultCode = 2;
					tagValue = "未授权";
				}
			}
			string tagValue2 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("ManagerInf", UserCheck.GetXmlErrorInnerXml(), "Title");
			bool flag4 = tagValue2 != "";
			if (flag4)
			{
				tagValue2 += "-";
			}
			// Example: sub-name "X", Title tag "Pro", validity "D 到期" give the product name plus
			// "X-Pro-D 到期". An empty Title tag drops its dash.
			base.Title = string.Concat(new string[]
			{
				"星创大师",
                ProductManager.ApplicationRoot.SubProductName,
				"-",
				tagValue2,
				tagValue
			});
			bool remoteLoginPc = UserCheck.GetRemoteLoginPc();
			((FrameworkElement)this.linkUpdate.Parent).Visibility = (remoteLoginPc ? Visibility.Visible : Visibility.Hidden);
			((FrameworkElement)this.linkChangeModel.Parent).Visibility = (remoteLoginPc ? Visibility.Visible : Visibility.Hidden);
			XcPc authInfoByAuthkey = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetAuthInfoByAuthkey(UserCheck.AuthKey);
			this.dgInfo.Items.Clear();
			// Network mode lists account, name, the machine code when an auth record exists, a
			// blank spacer row, the registered computer and the current computer. Other modes list
			// only auth-record rows, so the grid stays empty without a record.
			bool usingNetLogin = UserCheck.UsingNetLogin;
			if (usingNetLogin)
			{
				bool flag5 = authInfoByAuthkey != null;
				if (flag5)
				{
					List<UserShowModel> list = new List<UserShowModel>();
					list.Add(new UserShowModel
					{
						Item = "账户",
						Value = UserCheck.User.CellPhone
					});
					list.Add(new UserShowModel
					{
						Item = "姓名",
						Value = UserCheck.User.Name
					});
					list.Add(new UserShowModel
					{
						Item = "单点机器码",
						Value = authInfoByAuthkey.Key
					});
					list.Add(new UserShowModel
					{
						Item = "",
						Value = ""
					});
					list.Add(new UserShowModel
					{
						Item = "注册计算机",
						Value = UserCheck.User.PcName
					});
					list.Add(new UserShowModel
					{
						Item = "当前计算机",
						Value = UserCheck.GetCompName()
					});
					foreach (UserShowModel item in list)
					{
						this.dgInfo.Items.Add(item);
					}
				}
				else
				{
					List<UserShowModel> list2 = new List<UserShowModel>();
					list2.Add(new UserShowModel
					{
						Item = "账户",
						Value = UserCheck.User.CellPhone
					});
					list2.Add(new UserShowModel
					{
						Item = "姓名",
						Value = UserCheck.User.Name
					});
					list2.Add(new UserShowModel
					{
						Item = "",
						Value = ""
					});
					list2.Add(new UserShowModel
					{
						Item = "注册计算机",
						Value = UserCheck.User.PcName
					});
					list2.Add(new UserShowModel
					{
						Item = "当前计算机",
						Value = UserCheck.GetCompName()
					});
					foreach (UserShowModel item2 in list2)
					{
						this.dgInfo.Items.Add(item2);
					}
				}
			}
			else
			{
				bool flag6 = authInfoByAuthkey != null;
				if (flag6)
				{
					List<UserShowModel> list3 = new List<UserShowModel>();
					list3.Add(new UserShowModel
					{
						Item = "单点机器码",
						Value = authInfoByAuthkey.Key
					});
					list3.Add(new UserShowModel
					{
						Item = "授权时间",
						Value = authInfoByAuthkey.Date
					});
					list3.Add(new UserShowModel
					{
						Item = "到期时间",
						Value = (string.IsNullOrEmpty(authInfoByAuthkey.EndDate) ? "永久授权" : authInfoByAuthkey.EndDate)
					});
					list3.Add(new UserShowModel
					{
						Item = "授权计算机",
						Value = authInfoByAuthkey.PcName
					});
					list3.Add(new UserShowModel
					{
						Item = "当前计算机",
						Value = UserCheck.GetCompName()
					});
					foreach (UserShowModel item3 in list3)
					{
						this.dgInfo.Items.Add(item3);
					}
				}
			}
		}

		private void linkExit_Click(object sender, RoutedEventArgs e)
		{
			string remotePcServerName = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetRemotePcServerName();
			// Only for this binding name is saved auto-login switched off, so the next start does
			// not log in silently.
			bool flag = remotePcServerName == "CustomBinding_IProductManageInf";
			if (flag)
			{
			IProductManageInf remoteInstance = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetRemoteInstance(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetRemoteUri(), remotePcServerName);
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
			// Exit always clears isUserLogin and logs out, then reports ResultCode 1.
			UserCheck.isUserLogin = false;
			UserCheck.LoginOut();
			this.ResultCode = 1;
			base.DialogResult = new bool?(true);
		}

		private void linekClose_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(true);
		}

		private void linkXy_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(false);
		}

		private void linkUpdate_Click(object sender, RoutedEventArgs e)
		{
			FrmRegister frmRegister = new FrmRegister(false);
			frmRegister.ShowDialog();
		}

		private void linkChangeModel_Click(object sender, RoutedEventArgs e)
		{
			FrmAuth frmAuth = new FrmAuth();
			bool value = frmAuth.ShowDialog().Value;
			if (value)
			{
				// Code 3 tells callers to log in again under the newly chosen mode.
				this.ResultCode = 3;
				base.DialogResult = new bool?(true);
			}
		}
	}
}
