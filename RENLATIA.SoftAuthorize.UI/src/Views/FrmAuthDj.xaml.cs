/*
 * Window for file-based authorization of this machine. On load it inspects AuthKey and sets the
 * buttons for a new request, an existing request or a change of authorization. Export writes a
 * .skeyr request file from local auth info. Import reads a .skeyw reply, checks its Type attribute
 * against an MD5 digest of AuthKey, decodes the payload and stores the new AuthKey. Results show
 * in txtInfo, which stays hidden until an export or import runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Arthas.Controls.Metro;
using Winform = System.Windows.Forms;
using Microsoft.Win32;
using Arthas.Utilities;
using System.Xml;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Threading;
using ProductManager.Model;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Utils;
using CalveTia.Inf.Utils;
using RENLATIA.Common;
using YJDog;

namespace RENLATIA.SoftAuthorize.UI.Views
{
	public partial class FrmAuthDj : MetroWindow
	{
		public FrmAuthDj()
		{
			this.InitializeComponent();
		}

		private void FrmAuthDj_Loaded(object sender, RoutedEventArgs e)
		{
			// num starts at 1 so that an empty AuthKey falls through to the request-new state
			// below.
			int num = 1;
			string authkey = UserCheck.AuthKey;
			bool flag = !string.IsNullOrEmpty(authkey);
			if (flag)
			{
				// Step 2 disables export and relabels import. Step 3 also shows the stored key,
				// account, computer and end date.
				num = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.CheckAuthorizeStep(authkey);
				bool flag2 = num == 2;
				if (flag2)
				{
					this.btnExport.IsEnabled = false;
					this.btnImport.Content = "进入授权";
				}
				else
				{
					bool flag3 = num == 3;
					if (flag3)
					{
						XcPc authInfoByAuthkey = UserCheck.GetAuthInfoByAuthkey(authkey);
						bool flag4 = authInfoByAuthkey != null;
						if (flag4)
						{
							this.txtKey.Text = authInfoByAuthkey.Key + "\r\n账户：" + authInfoByAuthkey.Account + "\r\n计算机：" + authInfoByAuthkey.PcName;
							bool flag5 = !string.IsNullOrEmpty(authInfoByAuthkey.EndDate);
							if (flag5)
							{
								DateTime t = Convert.ToDateTime(authInfoByAuthkey.EndDate).Date;
								// End years above 3000 mark a permanent grant, shown without the
								// expiry suffix.
								bool flag6 = t.Year > 3000;
								if (flag6)
								{
									this.txtEndDate.Text = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false) + " ";
								}
								else
								{
									this.txtEndDate.Text = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetEndDate(t, false) + " 到期";
								}
							}
							this.btnExport.IsEnabled = false;
							this.btnImport.Content = "更换授权";
						}
					}
				}
			}
			// Covers an empty AuthKey and step values 0 or 1; other step values keep the button
			// states from the layout.
			bool flag7 = num <= 1;
			if (flag7)
			{
				this.btnExport.IsEnabled = true;
				this.btnImport.Content = "本机授权";
			}
			this.txtInfo.Text = "";
			this.txtInfo.Visibility = Visibility.Hidden;
		}

		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(true);
		}

		private void btnExport_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "(程序授权文件)|*.skeyr";
			saveFileDialog.FileName = "授权请求_" + DateTime.Now.ToString("yyyyMMddhhmmss");
			bool? flag = saveFileDialog.ShowDialog();
			// True only when the dialog returned true; false and null both skip the export.
			bool flag2 = flag.GetValueOrDefault() & flag != null;
			if (flag2)
			{
				this.txtInfo.Visibility = Visibility.Visible;
				this.txtInfo.Text = "文件生成中...";
				try
				{
					// Lets "generating" render before the blocking work begins.
					this.RefreshUi();
					XcPc authInfo = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetAuthInfo();
					bool flag3 = authInfo != null;
					if (flag3)
					{
						// The SkeyType member is parsed by name, case-sensitively, from
						// authInfo.Key. A Key that names no member throws, and its message lands
						// in txtInfo.
						SkeyFile.AuthKeyFile(authInfo, saveFileDialog.FileName, (SkeyFile.SkeyType)Enum.Parse(typeof(SkeyFile.SkeyType), authInfo.Key, false));
						this.txtInfo.Text = "导出请求文件完成!";
						this.RefreshUi();
					}
				}
				catch (Exception ex)
				{
					this.txtInfo.Text = ex.Message;
				}
			}
		}

		private void btnImport_Click(object sender, RoutedEventArgs e)
		{
			// Import does nothing unless DataContext has been set.
			bool flag = base.DataContext != null;
			if (flag)
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Filter = "(程序授权文件)|*.skeyw";
				bool? flag2 = openFileDialog.ShowDialog();
				bool flag3 = flag2.GetValueOrDefault() & flag2 != null;
				if (flag3)
				{
					XcPc xcPc = base.DataContext as XcPc;
					// The expected Type is this 32-character digest in lower case followed by the
					// same digest in upper case, 64 characters in all.
					string text = this.MD5Encrypt("Iphone" + UserCheck.AuthKey, 32);
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.Load(openFileDialog.FileName);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes("ManagerInf/Item");
					// Exactly one ManagerInf/Item is required. A Type mismatch or a decoded
					// payload without a single ManagerInf root leaves txtInfo text as it was, but
					// still makes it visible.
					bool flag4 = xmlNodeList.Count == 1;
					if (flag4)
					{
						XmlElement xmlElement = (XmlElement)xmlNodeList.Item(0);
						bool flag5 = xmlElement.GetAttribute("Type") == text.ToLower() + text.ToUpper();
						if (flag5)
						{
							// The encoded Key attribute and the text of the root's last child go
							// to MD5Helper.DecodeStr with 1024, and the decoded text must parse as
							// XML.
							string decodeStr = MD5Helper.DecodeStr(xmlElement.GetAttribute("Key"), xmlDocument.DocumentElement.LastChild.InnerText, 1024);
							XmlDocument xmlDocument2 = new XmlDocument();
							xmlDocument2.LoadXml(decodeStr);
							bool flag6 = xmlDocument2.SelectNodes("ManagerInf").Count == 1;
							if (flag6)
							{
								// AuthKey is replaced before the Type tag is checked, so the new
								// key is stored even when the message reports wrong information.
								RENLATIA.SoftAuthorize.UI.Utils.UserCheck.AuthKey = xmlDocument2.DocumentElement.LastChild.InnerText;
								string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Item", xmlDocument2.DocumentElement.InnerXml, "Type");
								bool flag7 = tagValue == "授权成功";
								if (flag7)
								{
									this.txtInfo.Text = "授权码已激活!";
								}
								else
								{
									this.txtInfo.Text = "授权码信息错误!";
								}
							}
						}
					}
					else
					{
						this.txtInfo.Text = "请求条码错误!";
					}
				}
				this.txtInfo.Visibility = Visibility.Visible;
			}
		}

		private void linkChangeModel_Click(object sender, RoutedEventArgs e)
		{
			FrmAuth frmAuth = new FrmAuth();
			frmAuth.ShowDialog();
		}

		private void linkClose_Click(object sender, RoutedEventArgs e)
		{
			base.DialogResult = new bool?(false);
		}

		//界面在长操作中刷新
		private void RefreshUi()
		{
			// Invoking an empty delegate at Background priority blocks until higher-priority
			// dispatcher work, rendering included, has run, so text set just before becomes
			// visible.
			base.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate
			{
			}));
		}

		//与登录窗口相同的MD5(32位或16位小写)
		public string MD5Encrypt(string password, int bit)
		{
			// The digest covers "@@ *** " plus the input in Encoding.Default, written as two
			// lower-case hex digits per byte. Bit 32 returns all 32 characters, 16 returns
			// characters 8 to 23, and any other value gives an empty string.
			MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
			byte[] array = mD5CryptoServiceProvider.ComputeHash(Encoding.Default.GetBytes("@@ *** " + password));
			StringBuilder stringBuilder = new StringBuilder(32);
			foreach (byte b in array)
			{
				stringBuilder.Append(b.ToString("x").PadLeft(2, '0'));
			}
			string result = (bit == 32 || bit == 16) ? stringBuilder.ToString().ToLower() : "";
			return (bit == 16) ? result.Substring(8, 16) : result;
		}
	}
}
