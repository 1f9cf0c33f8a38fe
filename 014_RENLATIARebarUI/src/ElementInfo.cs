using System;
using System.Xml.Serialization;

namespace RENLATIA.Rebar.UI
{
	/// <summary>
	/// 构件信息
	/// </summary>
	[Serializable]
	public class ElementInfo
	{
		/// <summary>
		/// 节点Id
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// 构件类型ID
		/// </summary>
		public Guid ElemTypeId { get; set; }

		/// <summary>
		/// 包名
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 包的网格数量
		/// </summary>
		public int Count { get; set; }

		/// <summary>
		/// 构件类型
		/// </summary>
		public string Type { get; set; }


		/// <summary>
		/// 备注
		/// </summary>
		public string Remark { get; set; }
	}
}
