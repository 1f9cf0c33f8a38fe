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

		/// <summary>
		/// Name of the element (the type's name for the rows a new type starts with).
		/// </summary>
		public string ElemName { get; set; }

		/// <summary>
		/// Position of the row within its element type, from 1.
		/// </summary>
		public int? Order { get; set; }

		/// <summary>
		/// Id of the bar shape (RebarShapeName.ShapeId) the element uses.
		/// </summary>
		public Guid BarTypeShapeId { get; set; }

		/// <summary>
		/// Name of that bar shape.
		/// </summary>
		public string BarTypeShapeName { get; set; }

		/// <summary>
		/// Whether the row is kept for the editor; only such rows are offered there.
		/// </summary>
		public bool IsReserve { get; set; }

		/// <summary>
		/// A single element (one upright bar), whose bar rows need no order.
		/// </summary>
		public bool IsSingleElem { get; set; }

		/// <summary>
		/// The ChildId of the tree nodes the element belongs with.
		/// </summary>
		public Guid ChildId { get; set; }
	}
}
