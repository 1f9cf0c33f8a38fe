/*
 * Keeps the login and licence state in static fields and in XML files under ConfPath, the Config
 * folder beside the assembly: userinfo.xml for server settings and activation-key Pc records,
 * messages.xml for message texts, logindata.xml for saved logins keyed by UiKey, and
 * locallogin.xml for one local login. Readers reload their file on every call, and a missing file
 * gives "", null, an empty list or an empty ManagerInf. Server calls share one client that Server
 * creates on first use, and a login or registration counts only when its MsgResult reads success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using CalveTia.Inf;
using CalveTia.Inf.Model;
using CalveTia.Inf.Utils;
using LicenceServer;
using ProductManager.Model;
using RENLATIA.SoftAuthorize.UI.ElemData;
using YJDog;

namespace RENLATIA.SoftAuthorize.UI.Utils
{
	/// <summary>
	/// 登录模式与状态，配置(ConfPath 下的 userinfo.xml)、消息(messages.xml)与保存的登录信息，
	/// 以及向授权服务器的请求
	/// </summary>
	public partial class UserCheck
	{
		/// <summary>
		/// Runs before any member is used, so every path built from ConfPath points into the Config
		/// folder next to the assembly file, not into the working directory.
		/// </summary>
		static UserCheck()
		{
			UserCheck.ConfPath = Path.Combine(Path.GetDirectoryName(typeof(UserCheck).Assembly.Location), "Config");
		}

		//登录模式：单点、网络
		public static bool UsingDjLogin;
		public static bool UsingNetLogin;

		//登录成功后提示服务端消息
		public static bool ReleaseLoginTipsWindow;

		//已登录
		public static bool IsUnReg;
		public static DateTime LoginTime;
		public static bool isUnRegLogin;
		public static bool isTimeControlLogin;
		public static bool isUserLogin;

		//服务端校验值的密钥
		internal static string idKey = "<ID_KEY>";

		//保存密码的密钥
		private static string pwdKey = "<PASSWORD_KEY>";

		internal static class DecipherHelper
		{
			/// <summary>
			/// Deciphering the server's check value belongs to the licence check, which stays
			/// closed in this build: nothing is deciphered here.
			/// </summary>
			internal static string RightShiftDecipher(string text, string key)
			{
				throw new NotSupportedException("服务端校验值无法解密。");
			}
		}

		private static string UserInfoPath
		{
			get { return Path.Combine(UserCheck.ConfPath, "userinfo.xml"); }
		}

		/// <summary>
		/// Returns null instead of throwing when the file is absent, and each caller turns that
		/// into its empty result; a malformed file still throws from Load.
		/// </summary>
		private static XmlDocument LoadDocument(string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			XmlDocument document = new XmlDocument();
			document.Load(path);
			return document;
		}

		//userinfo.xml 中 ManagerInf/Server 的设定
		private static string GetSetting(string name)
		{
			XmlDocument document = UserCheck.LoadDocument(UserCheck.UserInfoPath);
			XmlElement server = (document == null) ? null : (document.SelectSingleNode("ManagerInf/Server") as XmlElement);
			// A missing file, Server element or attribute all give "", because GetAttribute
			// returns "" for an absent attribute.
			return (server == null) ? "" : server.GetAttribute(name);
		}

		//授权方式：1 单点，2 网络
		public static int AuthType
		{
			get
			{
				int type;
				// Empty or non-numeric text reads as 0, which IsAuthorized handles like any type
				// other than 1, as the network case.
				return int.TryParse(UserCheck.GetSetting("AuthType"), out type) ? type : 0;
			}
		}

		public static void SaveLoginAuthType(int type)
		{
			XMLHelper.UpdateAttributeByXPath(UserCheck.UserInfoPath, "ManagerInf/Server", "AuthType", type.ToString());
		}

		//激活码
		public static string AuthKey
		{
			get
			{
				XmlDocument document = UserCheck.LoadDocument(UserCheck.UserInfoPath);
				XmlElement pc = (document == null) ? null : (document.SelectSingleNode("ManagerInf/User/Pc") as XmlElement);
				// Reads only the first ManagerInf/User/Pc element, while GetAuthInfoByAuthkey
				// searches every Pc for this key; any missing part gives "".
				return (pc == null) ? "" : pc.GetAttribute("AuthKey");
			}
			set
			{
				XMLHelper.UpdateAttributeByXPath(UserCheck.UserInfoPath, "ManagerInf/User/Pc", "AuthKey", value);
			}
		}

		public static string GetRemoteUri()
		{
			UserCheck.Address = UserCheck.GetSetting("Address");
			return UserCheck.Address;
		}

		public static string GetRemotePcServerName()
		{
			return UserCheck.GetSetting("Binding");
		}

		//是否经服务器登录
		public static bool GetRemoteLoginPc()
		{
			bool remote;
			// Only text that parses as true gives true; missing or malformed text gives false.
			return bool.TryParse(UserCheck.GetSetting("RemoteLoginPc"), out remote) && remote;
		}

		public static IProductManageInf GetRemoteInstance(Uri address, string bindingName)
		{
			return new ProductManageInfClient(bindingName, address.ToString());
		}

		public static IProductManageInf GetRemoteInstance(string address, string bindingName)
		{
			return UserCheck.GetRemoteInstance(new Uri(address), bindingName);
		}

		private static IProductManageInf Server
		{
			get
			{
				// The client is created only while RenoteInf is null, so every later call reuses
				// the same one.
				if (UserCheck.RenoteInf == null)
				{
					UserCheck.RenoteInf = UserCheck.GetReomoteInstance();
				}
				return UserCheck.RenoteInf;
			}
		}

		private static bool IsSuccess(MsgResult msgResult)
		{
			// A null result, or any text other than exactly success, counts as failure; for
			// example, Success with a capital S fails.
			return msgResult != null && msgResult.Result == "success";
		}

		/// <summary>
		/// 消息文件(messages.xml)的全部XML，无文件时为空的 ManagerInf
		/// </summary>
		public static string GetXmlErrorInnerXml()
		{
			XmlDocument document = UserCheck.LoadDocument(Path.Combine(UserCheck.ConfPath, "messages.xml"));
			return (document == null) ? "<ManagerInf />" : document.InnerXml;
		}

		/// <summary>
		/// XML中第一个带 attributeName 属性的 tagName 元素的该属性值，无则为 ""
		/// </summary>
		public static string GetTagValue(string tagName, string xml, string attributeName)
		{
			// The tag name must be followed by whitespace, and the attribute must start at a word
			// boundary. [^>] keeps the match inside one tag, and only double-quoted values count.
			// For example, attributeName Login on <Messages Login="ok" /> gives ok, while
			// <MessagesX Login="ok" /> or an attribute XLogin does not match. A null xml is
			// searched as "".
			Match match = Regex.Match(xml ?? "", "<" + Regex.Escape(tagName) + "\\s[^>]*?\\b" + Regex.Escape(attributeName) + "=\"([^\"]*)\"");
			return match.Success ? match.Groups[1].Value : "";
		}

		public static string GetRealXmlInnerXml(string name)
		{
			// Reads the named attribute from the first Messages tag in messages.xml that carries
			// it; no file or no such attribute gives "".
			return UserCheck.GetTagValue("Messages", UserCheck.GetXmlErrorInnerXml(), name);
		}

		public static string GetCompName()
		{
			return Environment.MachineName;
		}

		//试用天数
		public static int getEndDate()
		{
			return 15;
		}

		public static string GetEndDate(DateTime date, bool withTime)
		{
			// A year beyond 3000 marks a licence without end, the same test IsAuthorized uses.
			if (date.Year > 3000)
			{
				return "永久授权";
			}
			return date.ToString(withTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd");
		}

		public static bool CheckDateFormat(string text)
		{
			DateTime date;
			// Needs exactly yyyy-MM-dd with a two-digit month and day; a time part, slashes or
			// null text fail.
			return DateTime.TryParseExact(text, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out date);
		}

		/// <summary>
		/// 授权是否有效：1 单点授权(激活码的授权日期已到、到期日未过，或永久)；2 网络授权(用户有效且未到期)
		/// </summary>
		public static bool IsAuthorized(int type)
		{
			DateTime now = DateTime.Now.Date;
			if (type == 1)
			{
				XcPc authInfo = UserCheck.GetAuthInfoByAuthkey(UserCheck.AuthKey);
				if (authInfo == null || string.IsNullOrEmpty(authInfo.Date) || string.IsNullOrEmpty(authInfo.EndDate))
				{
					return false;
				}
				if (Convert.ToDateTime(authInfo.Date).Date > now)
				{
					return false;
				}
				DateTime endDate = Convert.ToDateTime(authInfo.EndDate).Date;
				// Valid when the end date is today or later and Key is not empty, or when the end
				// year is beyond 3000, which passes even with an empty Key. Both comparisons use
				// dates only.
				return (endDate >= now && authInfo.Key != "") || endDate.Year > 3000;
			}
			// Any type other than 1, including the 0 that AuthType gives when unset, uses User,
			// which must be non-null and valid.
			UserInfo user = UserCheck.User;
			return user != null && user.IsValid && (user.EndDate.Date >= now || user.EndDate.Year > 3000);
		}

		/// <summary>
		/// 单点授权：加密狗与激活码的授权均有效
		/// </summary>
		public static bool IsValidDj()
		{
			// Dog.Check runs first; when it fails, && skips reading the activation-key record.
			return Dog.Check(UserCheck.AuthKey) && UserCheck.IsAuthorized(1);
		}

		/// <summary>
		/// 用户的状态：1 已登录且服务器确认授权有效；2 未确认，但有保存的自动登录信息(AutoLogin)；3 须登录
		/// </summary>
		public static int IsValidUser(UserInfo user, int minutes)
		{
			// The checks run in order: a logged-in user who fails IsValid can still get 2 if
			// auto-login data is saved under LoginUikeyName, and a null user always gets 3.
			if (user != null && user.IsLogin && UserCheck.IsValid(user, minutes))
			{
				return 1;
			}
			LoginData loginData = UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
			if (user != null && loginData != null && loginData.AutoLogin)
			{
				return 2;
			}
			return 3;
		}

		/// <summary>
		/// 激活码的授权信息(userinfo.xml 中 AuthKey 相同的 Pc)，无则为 null
		/// </summary>
		public static XcPc GetAuthInfoByAuthkey(string authkey)
		{
			XmlDocument document = UserCheck.LoadDocument(UserCheck.UserInfoPath);
			if (string.IsNullOrEmpty(authkey) || document == null)
			{
				return null;
			}
			// Returns the first Pc whose AuthKey matches exactly; a later record with the same key
			// is never reached.
			foreach (XmlElement pc in document.SelectNodes("ManagerInf/User/Pc"))
			{
				if (pc.GetAttribute("AuthKey") == authkey)
				{
					return new XcPc
					{
						Key = pc.GetAttribute("Key"),
						Date = pc.GetAttribute("Date"),
						EndDate = pc.GetAttribute("EndDate"),
						Account = pc.GetAttribute("Account"),
						PcName = pc.GetAttribute("PcName")
					};
				}
			}
			return null;
		}

		/// <summary>
		/// 本机的授权请求信息
		/// </summary>
		public static XcPc GetAuthInfo()
		{
			// Key holds the enum name Request, and EndDate stays unset; Account is "" when User is
			// null.
			return new XcPc
			{
				Key = SkeyFile.SkeyType.Request.ToString(),
				Date = DateTime.Now.ToString("yyyy-MM-dd"),
				Account = (UserCheck.User == null) ? "" : UserCheck.User.CellPhone,
				PcName = UserCheck.GetCompName()
			};
		}

		/// <summary>
		/// 激活码的授权步骤：1 无授权信息；2 已请求，未授权；3 已授权
		/// </summary>
		public static int CheckAuthorizeStep(string authkey)
		{
			XcPc authInfo = UserCheck.GetAuthInfoByAuthkey(authkey);
			if (authInfo == null)
			{
				return 1;
			}
			// Both dates empty means requested but not yet authorized (2); either date present
			// counts as authorized (3), whether or not the dates are current.
			return (string.IsNullOrEmpty(authInfo.Date) && string.IsNullOrEmpty(authInfo.EndDate)) ? 2 : 3;
		}

		public static string Encrypt(string text)
		{
			// Null or empty text gives "" without calling CKEncrypt; Decrypt reads back text
			// encrypted with the same pwdKey.
			return string.IsNullOrEmpty(text) ? "" : CKEncrypt.EncryptDES(text, UserCheck.pwdKey);
		}

		public static string Decrypt(string text)
		{
			return string.IsNullOrEmpty(text) ? "" : CKEncrypt.DecryptDES(text, UserCheck.pwdKey);
		}

		private static string LoginDataPath
		{
			get { return Path.Combine(UserCheck.ConfPath, "logindata.xml"); }
		}

		private static string LocalLoginDataPath
		{
			get { return Path.Combine(UserCheck.ConfPath, "locallogin.xml"); }
		}

		private static List<LoginData> GetLoginDatas()
		{
			if (!File.Exists(UserCheck.LoginDataPath))
			{
				return new List<LoginData>();
			}
			return XmlSerializeHelper.XmlDeserialize<List<LoginData>>(File.ReadAllText(UserCheck.LoginDataPath, Encoding.UTF8), Encoding.UTF8);
		}

		public static LoginData GetLoginDataByUiKeyName(string uiKey)
		{
			// Gives the first saved entry with that UiKey, or null, which includes the case where
			// logindata.xml is absent.
			return UserCheck.GetLoginDatas().FirstOrDefault((LoginData o) => o.UiKey == uiKey);
		}

		/// <summary>
		/// 保存登录信息，替换同一程序界面标识(UiKey)的
		/// </summary>
		public static void SaveLoginData(LoginData loginData)
		{
			List<LoginData> list = UserCheck.GetLoginDatas();
			// Dropping entries with the same UiKey before adding keeps one entry per key; saving
			// UiKey A twice leaves only the latest A, at the end of the list.
			list.RemoveAll((LoginData o) => o.UiKey == loginData.UiKey);
			list.Add(loginData);
			Directory.CreateDirectory(UserCheck.ConfPath);
			File.WriteAllText(UserCheck.LoginDataPath, XmlSerializeHelper.XmlSerialize(list, Encoding.UTF8), Encoding.UTF8);
		}

		public static LoginData GetLocalLoginData()
		{
			if (!File.Exists(UserCheck.LocalLoginDataPath))
			{
				return null;
			}
			// Unlike logindata.xml, this file holds a single LoginData, not a list.
			return XmlSerializeHelper.XmlDeserialize<LoginData>(File.ReadAllText(UserCheck.LocalLoginDataPath, Encoding.UTF8), Encoding.UTF8);
		}

		public static void SaveLocalLoginData(LoginData loginData)
		{
			Directory.CreateDirectory(UserCheck.ConfPath);
			File.WriteAllText(UserCheck.LocalLoginDataPath, XmlSerializeHelper.XmlSerialize(loginData, Encoding.UTF8), Encoding.UTF8);
		}

		public static bool? GetAutoLogin()
		{
			LoginData loginData = UserCheck.GetLoginDataByUiKeyName(UserCheck.LoginUikeyName);
			// Three states: null when nothing is saved for LoginUikeyName, otherwise the saved
			// AutoLogin flag.
			return (loginData == null) ? null : new bool?(loginData.AutoLogin);
		}

		/// <summary>
		/// 以账户与密码登录，服务器拒绝时为 null
		/// </summary>
		public static UserInfo CheckLogin(string cellPhone, string psd, bool showMsg)
		{
			UserInfo user = new UserInfo
			{
				CellPhone = cellPhone,
				Password = psd,
				PcName = UserCheck.GetCompName(),
				ClientLoginDateTime = DateTime.Now
			};
			MsgResult msgResult;
			// Server.Login fills msgResult, and the returned user is passed on only on success.
			UserInfo result = UserCheck.Server.Login(user, out msgResult);
			return UserCheck.IsSuccess(msgResult) ? result : null;
		}

		/// <summary>
		/// 注册试用用户，授权至 endDate，服务器拒绝时为 null
		/// </summary>
		public static UserInfo CheckLogin(string registInfo, string endDate, UserInfo user, LoginData loginData)
		{
			// Convert.ToDateTime throws on an unparsable endDate before any server call; the trial
			// runs from now until endDate.
			user.StartDate = DateTime.Now;
			user.EndDate = Convert.ToDateTime(endDate);
			user.PcName = UserCheck.GetCompName();
			user.CurrentLoginInfo = loginData;
			return UserCheck.CheckLogin(user);
		}

		/// <summary>
		/// 注册用户，服务器拒绝时为 null
		/// </summary>
		public static UserInfo CheckLogin(UserInfo user)
		{
			MsgResult msgResult;
			UserInfo result = UserCheck.Server.Regist(user, out msgResult);
			return UserCheck.IsSuccess(msgResult) ? result : null;
		}

		public static MsgResult UserLogin(UserInfo user)
		{
			return UserCheck.Server.Login(user);
		}

		public static MsgResult UpdateUserInfo(UserInfo user)
		{
			MsgResult msgResult;
			UserCheck.Server.Update(user, out msgResult);
			return msgResult;
		}

		/// <summary>
		/// 向手机发送验证码
		/// </summary>
		public static CheckMessageCode GetCheckCode(string cellPhone, string name)
		{
			CheckMessageCode checkMessageCode = new CheckMessageCode(cellPhone)
			{
				User = new UserInfo
				{
					CellPhone = cellPhone,
					Name = name
				}
			};
			checkMessageCode.SendMessage();
			return checkMessageCode;
		}

		/// <summary>
		/// 向手机发送验证码，结果的 Message 为验证码的XML
		/// </summary>
		public static MsgResult GetCheckCode(string cellPhone, string name, string registInfo)
		{
			CheckMessageCode checkMessageCode = UserCheck.GetCheckCode(cellPhone, name);
			// A null or empty Code, or the value -1, counts as not sent.
			bool sent = !string.IsNullOrEmpty(checkMessageCode.Code) && checkMessageCode.Code != "-1";
			// On success, Message carries the whole CheckMessageCode as XML in Encoding.Default;
			// on failure, it carries a fixed error text.
			return new MsgResult
			{
				Result = sent ? "success" : "fail",
				Message = sent ? XmlSerializeHelper.XmlSerialize(checkMessageCode, Encoding.Default) : "验证码发送失败!"
			};
		}
	}
}
