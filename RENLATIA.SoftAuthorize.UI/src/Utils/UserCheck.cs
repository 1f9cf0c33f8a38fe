/*
 * Holds the static login and licence state that every window reads and writes: the current user,
 * the remote service proxy, the config folder and the login key name. It also drives the login
 * flows. Login first tries a silent remote login with the app key, then falls back to the login
 * window and, when that is cancelled, to the main window and registration. RegisterLogin runs the
 * same steps but starts from registration. IsValid re-checks a user against the remote service or
 * against the stored auth record, and can loop back into Login or into itself. RenoteInf is
 * created lazily and can stay null, so most paths test it before use.
 */
using System;
using System.Linq;
using System.Management;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Security.Cryptography;
using Arthas.Utilities;
using ProductManager.Model;
using RENLATIA.Common;
using RENLATIA.SoftAuthorize.UI.ElemData;
using RENLATIA.SoftAuthorize.UI.Views;
using CalveTia.Inf;
using CalveTia.Inf.Model;
using CalveTia.Inf.Utils;
using YJDog;
using MessageBox = System.Windows.MessageBox;

namespace RENLATIA.SoftAuthorize.UI.Utils
{
	public partial class UserCheck
	{
		/// <summary>
		/// Folder that holds userinfo.xml, whose ManagerInf/User/Pc Key attribute AutoLogin
		/// rewrites.
		/// </summary>
		public static string ConfPath;


		public static string AppMode;
		/// <summary>
		/// Key used to look up saved login data. FrmLogin also stamps it as UiKey onto the login
		/// data it creates.
		/// </summary>
		public static string LoginUikeyName;

		internal static string Address;

		/// <summary>
		/// Current user. It is replaced by a successful login, a registration, an expiry reply from
		/// the service, or an empty UserInfo when the user picks exit in the main window.
		/// </summary>
		public static UserInfo User;


		/// <summary>
		/// Proxy to the remote product service. It is null until GetReomoteInstance succeeds, and
		/// most callers test for null before calling it.
		/// </summary>
		private static IProductManageInf RenoteInf;

		internal string GetPcName()
		{
			return "";
		}

		/// <summary>
		/// Builds a text description of this machine from the first Win32_BaseBoard row (product
		/// and serial) and the first Win32_BIOS row (manufacturer, release date, serial). Each part
		/// ends with CRLF, and spaces in product and serial numbers become hyphens. A baseboard
		/// query failure is written into the text instead of being thrown; the BIOS query has no
		/// catch, so its exceptions reach the caller.
		/// </summary>
		internal string GetUnique()
		{
			string text = "";
			try
			{
				SelectQuery query = new SelectQuery("Win32_BaseBoard");
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(query);
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					bool flag = enumerator.MoveNext();
					if (flag)
					{
						ManagementBaseObject managementBaseObject = enumerator.Current;
						string text2 = text;
						// Missing WMI properties become empty strings before ToString, so Concat
						// never sees null. Example: product "AB 12" gives "AB-12".
						text = string.Concat(new object[]
						{
								text2,
								"板卡:",
								((managementBaseObject["Product"] != null) ? managementBaseObject["Product"] : "").ToString().Trim().Replace(' ', '-'),
								"   ",
								((managementBaseObject["SerialNumber"] != null) ? managementBaseObject["SerialNumber"] : "").ToString().Trim().Replace(' ', '-'),
								"\r\n"
						});
					}
				}
			}
			catch (Exception ex)
			{
				text = text + "板卡错误:" + ex.Message + "\r\n";
			}
			SelectQuery query2 = new SelectQuery("Win32_BIOS");
			ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(query2);
			using (ManagementObjectCollection.ManagementObjectEnumerator enumerator2 = managementObjectSearcher2.Get().GetEnumerator())
			{
				bool flag2 = enumerator2.MoveNext();
				if (flag2)
				{
					ManagementBaseObject managementBaseObject2 = enumerator2.Current;
					string text2 = text;
					text = string.Concat(new object[]
					{
							text2,
							"BIOS:",
							((managementBaseObject2["Manufacturer"] != null) ? managementBaseObject2["Manufacturer"] : "").ToString(),
							" ",
							((managementBaseObject2["ReleaseDate"] != null) ? managementBaseObject2["ReleaseDate"] : "").ToString(),
							"   ",
							((managementBaseObject2["SerialNumber"] != null) ? managementBaseObject2["SerialNumber"] : "").ToString().Trim().Replace(' ', '-'),
							"\r\n"
					});
				}
			}
			return text;
		}

		/// <summary>
		/// Decides whether a user may keep working. With UsingDjLogin set, the service or the
		/// stored auth record decides. Otherwise the service's UserCheckNet reply decides, with
		/// expiry, unlock and failure messages handled here. A minutes value of 0 or less also runs
		/// the minute-stamp check in the success branch.
		/// </summary>
		internal static bool IsValid(UserInfo user, int minutes)
		{
		    System.DateTime now;
		    try
		    {
		       now = DateTime.Now;
		    }
		    catch (Exception exception)
		    {
		        return false;
		    }finally{}
			// Compares network time with the local clock. When the network time is more than 7
			// days ahead, its date at midnight replaces now for all later comparisons. Example:
			// local 1st, network 10th gives 9 days, so now becomes the 10th at 00:00.
			DateTime date = RENLATIA.Common.NetTime.GetDateTime2();
			double days = (date - now).TotalDays;
			bool flag = days > 7.0;
			if (flag)
			{
				now = Convert.ToDateTime(date.ToShortDateString());
			}
			bool usingDjLogin = UserCheck.UsingDjLogin;
			bool result;
			if (usingDjLogin)
			{
				bool flag2 = user == null;
				if (flag2)
				{
					result = false;
				}
				else
				{
					// When login info is present, the service alone decides; a null reply counts
					// as invalid.
					bool flag3 = user.CurrentLoginInfo != null;
					if (flag3)
					{
						CalveTia.Inf.Model.MsgResult msgResult = UserCheck.RenoteInf.UserCheckDj(XmlSerializeHelper.XmlSerialize<UserInfo>(user, Encoding.Default));
						bool flag4 = msgResult != null;
						if (flag4)
						{
							return msgResult.Result == "success";
						}
						return false;
					}
					else
					{
						// Without login info, the stored record for AuthKey decides. The user is
						// invalid before its start date. The user is valid while its end date is
						// not before now and its Key is non-empty, or whenever the end year is
						// above 3000, the marker the display code shows as a permanent grant.
						XcPc authInfoByAuthkey = UserCheck.GetAuthInfoByAuthkey(UserCheck.AuthKey);
						bool flag5 = authInfoByAuthkey == null;
						if (flag5)
						{
							result = false;
						}
						else
						{
							DateTime d = Convert.ToDateTime(authInfoByAuthkey.Date).Date;
							bool flag6 = d > now;
							if (flag6)
							{
								result = false;
							}
							else
							{
								DateTime dateTime = Convert.ToDateTime(authInfoByAuthkey.EndDate).Date;
								result = ((dateTime >= now && authInfoByAuthkey.Key != "") || dateTime.Year > 3000);
							}
						}
					}
				}
			}
			else
			{
				bool flag7 = user == null;
				if (flag7)
				{
					result = false;
				}
				else
				{
					LoginData currentLoginInfo = user.CurrentLoginInfo;
					// A null proxy yields a null reply, which takes the reconnect branch further
					// down.
					CalveTia.Inf.Model.MsgResult msgResult2 = (UserCheck.RenoteInf != null) ? UserCheck.RenoteInf.UserCheckNet(XmlSerializeHelper.XmlSerialize<UserInfo>(user, Encoding.Default), XmlSerializeHelper.XmlSerialize<LoginData>(currentLoginInfo, Encoding.Default)) : null;
					bool flag8 = msgResult2 != null;
					if (flag8)
					{
						bool flag9 = msgResult2.Result != "success";
						if (flag9)
						{
							// An expiry reply carries the expired user record in Message2. That
							// record replaces User, a notice is shown, and the whole Login flow
							// runs again; its outcome becomes the result.
							bool flag10 = msgResult2.Message == "用户授权已过期，请重新注册!";
							if (flag10)
							{
								UserInfo expiredUserInfo = XmlSerializeHelper.XmlDeserialize<UserInfo>(msgResult2.Message2, Encoding.Default);
								UserCheck.User = expiredUserInfo;
								string tagValue = UserCheck.GetTagValue("Messages", UserCheck.GetXmlErrorInnerXml(), "Seuintip");
								bool flag11 = tagValue == "";
								if (flag11)
								{
									MessageBox.Show(string.Format("用户授权已过期，请重新注册!\r\n如有任何问题，请联系客服.\r\n客服联系电话:{0}", "400-000-0000"), "用户授权已过期,请重新注册!", MessageBoxButton.OK, MessageBoxImage.Hand);
								}
								else
								{
									MessageBox.Show(string.Format("{0}\r\n如有任何问题，请联系客服.\r\n客服联系电话:{1}", "用户授权已过期，请重新注册!", "400-000-0000"), "用户授权已过期,请重新注册!", MessageBoxButton.OK, MessageBoxImage.Hand);
								}
								bool flag14 = UserCheck.Login();
								return flag14;
							}
							// IndexOf > 0 matches only when the phrase appears after the first
							// character of Message. Such a reply shows a notice and logs the
							// session out.
							bool flag15 = msgResult2.Message.IndexOf("数据库正在解锁") > 0;
							if (flag15)
							{
								MessageBox.Show(string.Format("{0}", "登陆信息异常,请稍后登录!"), "登陆状态异常", MessageBoxButton.OK, MessageBoxImage.Hand);
								LoginOut();
							}
							else
							{
								MessageBox.Show(string.Format("{0}", msgResult2.Message), "用户授权异常", MessageBoxButton.OK, MessageBoxImage.Hand);
							}
							result = false;
						}
						else
						{
							// With minutes <= 0, Message2 holds an enciphered minute-of-day stamp.
							// It is deciphered with idKey and parsed, and int.Parse throws on
							// non-numeric text.
							bool flag16 = minutes > 0;
							if (!flag16)
							{
							    int num3 = 0;
								bool flag17 = msgResult2.Message2 != null && msgResult2.Message2 != "";
								if (flag17)
								{
									string message = msgResult2.Message2;
									msgResult2.Message2 = UserCheck.DecipherHelper.RightShiftDecipher(message, UserCheck.idKey);
									num3 = int.Parse(msgResult2.Message2);
								}
								bool flag18 = num3 > 0;
								if (flag18)
								{
									// Minutes since midnight now, minus the stamp. Example: at
									// 10:30 the value is 630; a stamp of 615 gives 15, which is
									// over 10, so the main window opens. A stamp from before
									// midnight gives a negative difference, which never exceeds
									// 10.
									int num4 = Convert.ToInt32(DateTime.Now.TimeOfDay.TotalMinutes) - num3;
									bool flag19 = num4 > 10;
									if (flag19)
									{
										// From the main window: code 1 ends the process when
										// ReleaseLoginTipsWindow is set, code 2 opens the profile
										// update, and code 3 logs in again and re-validates the
										// new User.
										FrmMain fm = new FrmMain();
										bool? flag20 = fm.ShowDialog();
										bool flag21 = flag20 == true;
										if (flag21)
										{
											bool flag22 = fm.ResultCode == 1;
											if (flag22)
											{
												bool releaseLoginTipsWindow = UserCheck.ReleaseLoginTipsWindow;
												if (releaseLoginTipsWindow)
												{
													Environment.Exit(0);
												}
											}
											bool flag23 = fm.ResultCode == 2;
											if (flag23)
											{
												FrmRegister frmRegister = new FrmRegister(false);
												bool value = frmRegister.ShowDialog().Value;
											}
											else
											{
												bool flag24 = fm.ResultCode == 3;
												if (flag24)
												{
													bool flag25 = UserCheck.Login();
													if (flag25)
													{
														return UserCheck.IsValid(UserCheck.User, minutes);
													}
													result = false;
												}
												else
												{
													result = false;
												}
											}
										}
										else
										{
											result = false;
										}
									}
									else
									{
										// Within the 10-minute window, Message2 is rewritten as
										// the current minute of day followed by a hash key derived
										// from the old stamp.
										msgResult2.Message2 = string.Concat(new object[]
										{
										Convert.ToInt32(DateTime.Now.TimeOfDay.TotalMinutes),
										HostIdHashHelper.GetMD5HashKey(int.Parse(msgResult2.Message2), (int)HostIdHashHelper.FromHashCode(1))
										});
									}
								}
								else
								{
									msgResult2.Message2 = string.Concat(new object[]
									{
									Convert.ToInt32(DateTime.Now.TimeOfDay.TotalMinutes),
									HostIdHashHelper.GetMD5HashKey(int.Parse(msgResult2.Message2), (int)HostIdHashHelper.FromHashCode(1))
									});
								}
							}
							result = true;
						}
					}
					else
					{
						// No reply and no proxy: build the proxy once and re-validate. If
						// GetReomoteInstance returns null, the result is false without recursing.
						bool flag26 = UserCheck.RenoteInf == null;
						if (flag26)
						{
							UserCheck.RenoteInf = UserCheck.GetReomoteInstance();
							result = UserCheck.RenoteInf != null && UserCheck.IsValid(user, minutes);
						}
						else
						{
							// The proxy exists but gave no reply. Network mode shows the warning
							// text from the error XML. Any other mode offers the main window,
							// where code 1 ends the process, 2 opens the profile update and 3
							// re-logs in.
							string tagValue3 = UserCheck.GetTagValue("Messages", UserCheck.GetXmlErrorInnerXml(), "Waring1");
							bool usingNetLogin = UserCheck.UsingNetLogin;
							if (usingNetLogin)
							{
								MessageBox.Show(string.Format("{0}", tagValue3), "登陆状态异常", MessageBoxButton.OK, MessageBoxImage.Hand);
								result = false;
							}
							else
							{
								FrmMain frmMain = new FrmMain();
								bool? flag27 = frmMain.ShowDialog();
								bool flag28 = flag27 == true;
								if (flag28)
								{
									bool flag29 = frmMain.ResultCode == 1;
									if (flag29)
									{
										Environment.Exit(0);
									}
									bool flag30 = frmMain.ResultCode == 2;
									if (flag30)
									{
										FrmRegister frmRegister2 = new FrmRegister(false);
										bool value2 = frmRegister2.ShowDialog().Value;
									}
									else
									{
										bool flag31 = frmMain.ResultCode == 3;
										if (flag31)
										{
											bool flag32 = UserCheck.Login();
											if (flag32)
											{
												return UserCheck.IsValid(UserCheck.User, minutes);
											}
											return false;
										}
									}
								}
								result = false;
							}
						}
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Runs the full login sequence and returns true once some step succeeds. The steps, in
		/// order, are the tip-date check, a silent app-key login, the login window, and then the
		/// main window and registration.
		/// </summary>
		public static bool Login()
		{
			string xmlErrorInnerXml = UserCheck.GetXmlErrorInnerXml();
			string tagValue = UserCheck.GetTagValue("Messages", xmlErrorInnerXml, "Waring0");
			bool releaseLoginTipsWindow = UserCheck.ReleaseLoginTipsWindow;
			if (releaseLoginTipsWindow)
			{
				string netTipMessage = SoftMessageManager.NetTipMessage;
				// NetTipMessage must contain ';' after its first character. The text before the
				// first ';' goes to CheckDateFormat, and a passing check refuses login outright.
				bool flag = netTipMessage != null && netTipMessage != "" && netTipMessage.IndexOf(";") > 0;
				if (flag)
				{
					string[] array = netTipMessage.Split(new char[]
					{
					';'
					});
					bool flag2 = UserCheck.CheckDateFormat(array[0]);
					if (flag2)
					{
						return false;
					}
				    tagValue = CommonHelper.GetResult(typeof(UserCheck).Name,"Login",array[0],null);
				}
			}
			// Silent login with the app key. An exception, a null reply or a non-success reply
			// falls through to the dialogs. Success records LoginTime, sets IsUnReg and shows the
			// service's welcome message.
			try
			{
				bool flag3 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf != null;
				if (flag3)
				{
					string appKey = CommonHelper.GetAppKey();
					CalveTia.Inf.Model.MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf.Login(appKey, null);
					bool flag4 = msgResult != null;
					if (flag4)
					{
						bool flag5 = msgResult.Result == "success";
						if (flag5)
						{
						    UserCheck.LoginTime = DateTime.Now;
							UserCheck.IsUnReg = true;
							Arthas.Utilities.MessageBox.Show(msgResult.Message, "欢迎您，尊敬的用户!");
							return true;
						}
					}
				}
			}
			catch
			{
			}
			string tagValue2 = UserCheck.GetTagValue("Messages", xmlErrorInnerXml, "RegistStudent");
			// Dialogs open only when IsValidUser returns 3, the status FrmMain labels as
			// unauthorized. Any other status returns false with no UI.
			bool flag6 = UserCheck.IsValidUser(UserCheck.User, 0) != 3;
			bool result;
			if (flag6)
			{
				result = false;
			}
			else
			{
				FrmLogin frmLogin = new FrmLogin();
				bool? flag7 = frmLogin.ShowDialog();
				bool flag8 = flag7 == true;
				if (flag8)
				{
					result = true;
				}
				else
				{
					
					// The login window was cancelled. AuthType 2 and network mode stop here with
					// false. Otherwise the main window appears: code 1 resets User and the
					// unregistered-login flag, and code 2 opens registration, then re-enters Login
					// after a confirmed registration.
					bool flag10 = UserCheck.AuthType == 2;
					if (flag10)
					{
						result = false;
					}
					else
					{
						bool flag11 = UserCheck.RenoteInf == null;
						if (flag11)
						{
							UserCheck.RenoteInf = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetReomoteInstance();
						}
						bool usingNetLogin = UserCheck.UsingNetLogin;
						if (usingNetLogin)
						{
							result = false;
						}
						else
						{
							FrmMain frmMain = new FrmMain();
							bool? flag12 = frmMain.ShowDialog();
							bool flag13 = flag12 == true;
							if (flag13)
							{
								bool flag14 = frmMain.ResultCode == 1;
								if (flag14)
								{
									UserCheck.isUnRegLogin = false;
									UserCheck.User = new UserInfo();
									result = false;
								}
								else
								{
									bool flag15 = frmMain.ResultCode == 2;
									if (flag15)
									{
										FrmRegister frmRegister = new FrmRegister(true);
										bool value = frmRegister.ShowDialog().Value;
										if (value)
										{
											bool flag16 = UserCheck.Login();
											if (flag16)
											{
												result = true;
											}
											else
											{
												result = false;
											}
										}
										else
										{
											result = false;
										}
									}
									else
									{
										result = false;
									}
								}
							}
							else
							{
								result = false;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same preamble as Login (tip-date check, then silent app-key login), but the dialogs
		/// start with registration. Confirmed registration returns the result of a fresh Login.
		/// Cancelled registration falls back to the login window and then the main window.
		/// </summary>
		public static bool RegisterLogin()
		{
			string xmlErrorInnerXml = UserCheck.GetXmlErrorInnerXml();
			string tagValue = UserCheck.GetTagValue("Messages", xmlErrorInnerXml, "Waring0");
			bool releaseLoginTipsWindow = UserCheck.ReleaseLoginTipsWindow;
			if (releaseLoginTipsWindow)
			{
				string netTipMessage = SoftMessageManager.NetTipMessage;
				bool flag = netTipMessage != null && netTipMessage != "" && netTipMessage.IndexOf(";") > 0;
				if (flag)
				{
					string[] array = netTipMessage.Split(new char[]
					{
					';'
					});
					bool flag2 = UserCheck.CheckDateFormat(array[0]);
					if (flag2)
					{
						return false;
					}
				    tagValue = CommonHelper.GetResult(typeof(UserCheck).Name,"LoginRegister",array[0],null); 
				}
			}
			try
			{
				bool flag3 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf != null;
				if (flag3)
				{
					string appKey = CommonHelper.GetAppKey();
					CalveTia.Inf.Model.MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf.Login(appKey, null);
					bool flag4 = msgResult != null;
					if (flag4)
					{
						bool flag5 = msgResult.Result == "success";
						if (flag5)
						{
							UserCheck.LoginTime = DateTime.Now;
							UserCheck.IsUnReg = true;
							Arthas.Utilities.MessageBox.Show(msgResult.Message, "欢迎您，尊敬的用户!");
							return true;
						}
					}
				}
			}
			catch
			{
			}
			string tagValue2 = UserCheck.GetTagValue("Messages", xmlErrorInnerXml, "RegistStudent");
			bool flag6 = UserCheck.IsValidUser(UserCheck.User, 0) != 3;
			bool result = false;
			if (flag6)
			{
				result = false;
			}
			else
			{
				FrmRegister frmRegister = new FrmRegister(true);
				bool? flag7 = frmRegister.ShowDialog();
				bool flag8 = flag7 == true;
				if (flag8)
				{
					result = UserCheck.Login();
				}
				else
				{
					bool flag9 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf == null;
					if (flag9)
					{
						RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetReomoteInstance();
					}
					FrmLogin frmLogin = new FrmLogin();
					bool? flag10 = frmLogin.ShowDialog();
					bool flag11 = flag10 == true;
					if (flag11)
					{
						result = true;
					}
					else
					{
						// After a cancelled login window, any AuthType but 2 shows the main
						// window. Code 1 resets User. Code 2 returns the outcome of a registration
						// followed by Login. Both routes that clear isTimeControlLogin return
						// false.
						bool flag12 = UserCheck.AuthType != 2;
						if (flag12)
						{
							bool flag13 = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf == null;
							if (flag13)
							{
								RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetReomoteInstance();
							}
							FrmMain frmMain = new FrmMain();
							bool? flag14 = frmMain.ShowDialog();
							bool flag15 = flag14 == true;
							if (flag15)
							{
								bool flag16 = frmMain.ResultCode == 1;
								if (flag16)
								{
									UserCheck.isUnRegLogin = false;
									RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User = new UserInfo();
									result = false;
								}
								else
								{
									bool flag17 = frmMain.ResultCode == 2;
									if (flag17)
									{
										FrmRegister frmRegister2 = new FrmRegister(true);
										bool value = frmRegister2.ShowDialog().Value;
										if (value)
										{
											bool flag18 = UserCheck.Login();
											if (flag18)
											{
												return true;
											}
											return false;
										}
									}
								}
							}
							else
							{
								bool flag19 = UserCheck.AuthType == 2;
								if (flag19)
								{
									UserCheck.isTimeControlLogin = false;
									result = false;
								}
								else
								{
									result = false;
								}
							}
						}
						else
						{
							UserCheck.isTimeControlLogin = false;
							result = false;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the proxy from the configured URI and binding name. Any exception, such as a
		/// malformed URI, gives null, and callers must handle that.
		/// </summary>
		public static IProductManageInf GetReomoteInstance()
		{
		    try
		    {
		        Uri address = new Uri(UserCheck.GetRemoteUri());
		        string bindingName = UserCheck.GetRemotePcServerName();
		        return UserCheck.GetRemoteInstance(address, bindingName);
		    }
		    catch (Exception)
		    {
		        return null;
		    }
			
		}

		/// <summary>
		/// Replays a saved login when IsValidUser returns 2; any other status gives false. With
		/// saved data, success takes the server's user record, rewrites the config Key attribute
		/// and records the login time. Without saved data, it logs in with User, saves fresh login
		/// data, rewrites the config and re-checks, yet still returns false.
		/// </summary>
		public static bool AutoLogin()
		{
			bool flag = UserCheck.IsValidUser(UserCheck.User, 0) == 2;
			bool result;
			if (flag)
			{
				LoginData loginData = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
				bool flag2 = loginData != null;
				if (flag2)
				{
					// The template is the Key attribute of the first self-closing Messages element
					// in the error XML, with [Type] replaced before writing. Example:
					// Key="[Type]-A" becomes "服务器-A".
					string orignStr = Regex.Match(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetXmlErrorInnerXml(), "<Messages Key=\"(.*?)\" />").Groups[1].Value.Trim();
					// RenoteInf must already be set and the reply must be non-null here, since
					// neither is tested.
					CalveTia.Inf.Model.MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf.UserCheckNet(XmlSerializeHelper.XmlSerialize<UserInfo>(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User, Encoding.Default), XmlSerializeHelper.XmlSerialize<LoginData>(loginData, Encoding.Default));
					bool flag3 = msgResult.Result == "success";
					if (flag3)
					{
						UserInfo userInfo = XmlSerializeHelper.XmlDeserialize<UserInfo>(msgResult.Message2, Encoding.Default);
						RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User = userInfo;
						XMLHelper.UpdateAttributeByXPath(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.ConfPath + "\\userinfo.xml", "ManagerInf/User/Pc", "Key", orignStr.Replace("[Type]", "服务器"));
						UserCheck.LoginTime = DateTime.Now;
						UserCheck.IsUnReg = true;
						result = true;
					}
					else
					{
						bool flag5 = msgResult.Message == "";
						if (flag5)
						{
							string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Messages", RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetXmlErrorInnerXml(), "Waring1");
							MessageBox.Show(string.Format("{0}", tagValue), "账户登录异常", MessageBoxButton.OK, MessageBoxImage.Hand);
						}
						else
						{
							MessageBox.Show(string.Format("{0}", msgResult.Message), "账户登录异常", MessageBoxButton.OK, MessageBoxImage.Hand);
						}
						result = false;
					}
				}
				else
				{
					UserInfo user = UserCheck.User;
					CalveTia.Inf.Model.MsgResult msgResult2 = UserCheck.RenoteInf.Login(user);
					bool flag6 = msgResult2 != null;
					if (flag6)
					{
						bool flag7 = msgResult2.Result == "success";
						if (flag7)
						{
							// The new login data reuses User's phone and stored password with
							// auto-login on. Because loginData is null on this branch, this item
							// is what gets saved.
							LoginData item = new LoginData
							{
								Account = UserCheck.User.CellPhone,
								PassWard = UserCheck.User.Password,
								AutoLogin = true,
								PlainPassWard = ""
							};
							user.CurrentLoginInfo = item;
							bool flag8 = loginData == null;
							if (flag8)
							{
								RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLoginData(item);
							}
							else
							{
								RENLATIA.SoftAuthorize.UI.Utils.UserCheck.SaveLoginData(loginData);
							}
							string orignStr2 = Regex.Match(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetXmlErrorInnerXml(), "<Messages Key=\"(.*?)\" />").Groups[1].Value.Trim();
							XMLHelper.UpdateAttributeByXPath(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.ConfPath + "\\userinfo.xml", "ManagerInf/User/Pc", "Key", orignStr2.Replace("[Type]", "服务器"));
							msgResult2 = UserCheck.RenoteInf.UserCheckNet(XmlSerializeHelper.XmlSerialize<UserInfo>(user, Encoding.Default), XmlSerializeHelper.XmlSerialize<LoginData>(item, Encoding.Default));
							UserInfo userInfo = XmlSerializeHelper.XmlDeserialize<UserInfo>(msgResult2.Message2, Encoding.Default);
							result = false;
						}
						else
						{
							string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Messages", RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetXmlErrorInnerXml(), "Waring1");
							MessageBox.Show(string.Format("{0}", tagValue), "账户登录异常", MessageBoxButton.OK, MessageBoxImage.Hand);
							result = false;
						}
					}
					else
					{
						string tagValue = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetTagValue("Messages", RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetXmlErrorInnerXml(), "Waring1");
						MessageBox.Show(string.Format("{0}", tagValue), "账户登录异常", MessageBoxButton.OK, MessageBoxImage.Hand);
						result = false;
					}
				}
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Tells the service this login key is leaving. It acts only when a proxy exists and
		/// UsingDjLogin is off, and prefers the in-memory currentLoginData over the saved entry.
		/// When neither exists, nothing is sent. The reply is not read.
		/// </summary>
		public static void LoginOut()
		{
			bool flag = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf == null;
			if (!flag)
			{
				if (!UserCheck.UsingDjLogin)
				{
					LoginData currentLoginData = LoginData.currentLoginData;
					if (currentLoginData == null)
					{
						currentLoginData = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
                    }
					if (currentLoginData != null)
					{
                    CalveTia.Inf.Model.MsgResult msgResult = RENLATIA.SoftAuthorize.UI.Utils.UserCheck.RenoteInf.UserLoginOut(XmlSerializeHelper.XmlSerialize<UserInfo>(RENLATIA.SoftAuthorize.UI.Utils.UserCheck.User, Encoding.Default), currentLoginData.UiKey);
					}
				}
			}
		}
	}
}
