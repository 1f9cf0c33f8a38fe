/*
 * Writes a machine's licence request or grant as a small XML file: a ManagerInf root holding one
 * Item whose attributes carry the type, machine code, account, computer name and date. Save
 * overwrites any file already at fileName.
 */
using System.Xml;
using RENLATIA.SoftAuthorize.UI.ElemData;

namespace RENLATIA.SoftAuthorize.UI.Utils
{
	/// <summary>
	/// 授权请求文件(*.skeyr)
	/// </summary>
	public static class SkeyFile
	{
		public enum SkeyType
		{
			Request,
			Authorize
		}

		/// <summary>
		/// 写出本机的授权请求：ManagerInf/Item，属性为类型、机器码、账户、计算机名与日期
		/// </summary>
		public static void AuthKeyFile(XcPc pc, string fileName, SkeyType type)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("ManagerInf");
			XmlElement item = document.CreateElement("Item");
			item.SetAttribute("Type", type.ToString());
			item.SetAttribute("Code", pc.UID);
			item.SetAttribute("Account", pc.Account);
			item.SetAttribute("PcName", pc.PcName);
			item.SetAttribute("Date", pc.Date);
			root.AppendChild(item);
			document.AppendChild(root);
			document.Save(fileName);
		}
	}
}
