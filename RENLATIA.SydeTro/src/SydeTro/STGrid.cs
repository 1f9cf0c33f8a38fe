/*
 * Represents a grid object in the model, with a fixed Grid category and a head location. Update
 * copies the head location from another grid only after the base class has accepted that grid.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro
{
	/// <summary>
	/// 轴网
	/// </summary>
	[Serializable]
	public class STGrid : STModelObject
	{
		#region 字段

		private STGridHeadLocation _location;

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public STGrid()
		{
		}

		#endregion
		
		#region 公共属性

		public override Category Category
		{
			get { return Category.Grid; }
		}

		/// <summary>
		/// 轴号放置位置
		/// </summary>
		public STGridHeadLocation HeadLocation
		{
			get { return _location; }
			set { _location = value; }
		}

		#endregion

		#region Override

		public override string ToString()
		{
			return base.ToString();
		}

		/// <summary>
		/// 是否为相同轴线对象
		/// </summary>
		public override bool IsEquals(object obj)
		{
			return base.IsEquals(obj);
		}

		public override bool Update(STModelObject obj)
		{
			var temp = obj as STGrid;
			// Objects that are not STGrid, including null, are rejected before the base update
			// runs.
			if (temp == null)
			{
				return false;
			}
			if (!base.Update(temp))
			{
				return false;
			}
			// The head location is copied only after the base update succeeds, so a failed update
			// leaves it unchanged.
			HeadLocation = temp.HeadLocation;
			return true;

		}
		#endregion
	}
}
