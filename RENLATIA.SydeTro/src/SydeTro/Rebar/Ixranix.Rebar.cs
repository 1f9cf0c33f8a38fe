/*
 * Provides the shared pieces of rebar output handling: an abstract result type that can link back
 * to its owning INeedRebar, lookups that turn a steel Level into text, icons or byte tables, and a
 * checkable list of bar diameters. RebarCollection keeps one RebarDiamter per entry of the fixed
 * DIAMETERS table, in the same order, and narrows selections by MinD, MaxD and SingleSelection.
 * The combined-group types come in an output form and an input form. The output form holds a
 * BaseOutput that defaults to the empty STCombin_ROut_FB and creates an STNeedRebar_R_COCC context
 * bound to itself. Both forms pull state from another instance of the same type during
 * synchronization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Framework;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Floor;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Rebar
{
	#region 钢筋输入/输出对象基类
	[Serializable]
	[XmlInclude(typeof(RENLATIA.SydeTro.Column.Cross.STColumnCCrossROut))]
	[XmlInclude(typeof(RENLATIA.SydeTro.Column.Rect.STColumnCRectROut))]
	[XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallBodyROut))]
	[XmlInclude(typeof(RENLATIA.SydeTro.Column.Round.STColumnCRoundROut))]
	[XmlInclude(typeof(RENLATIA.SydeTro.Wall.STWallColumnROut))]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlInclude(typeof(RENLATIA.SydeTro.Beam.Rect.STBeamCRectROut))]
	[XmlInclude(typeof(RENLATIA.SydeTro.Floor.STFloorCROut))]
	[XmlInclude(typeof(STCombin_ROut_FB))]
	public abstract class BaseOutput : SynchronizeObject
	{
		/// <summary>
		/// Not serialized in binary form, and Owner is XmlIgnore, so a deserialized result has no
		/// owner until code in this assembly assigns one.
		/// </summary>
		[NonSerialized]
		INeedRebar _Owner;//拥有此对象的对象

		#region 计数输入对象个数
		/// <summary>
		/// Shared by every instance of every BaseOutput subclass, and CreateKey post-increments it,
		/// so keys are numbered process-wide in call order.
		/// </summary>
		static int _instanceCount = 0;
		#endregion


		#region 未改进算法
		#region BPT
		/// <summary>
		/// Starts at 1, the documented minimum; the setter stores any value unchecked.
		/// </summary>
		int _bpt = 1;

		/// <summary>
		/// 箍筋肢数(最小肢数:1)
		/// </summary>
		public int BPT
		{
			get { return _bpt; }

			set { _bpt = value; }
		}
		#endregion
		#endregion

		/// <summary>
		/// Subclasses return two spacings through out parameters; the empty default
		/// STCombin_ROut_FB returns 0 for both.
		/// </summary>
		public abstract void GetHoopSpace(out int spaceCompact, out int space);

		/// <summary>
		/// Accepts any synchronization without copying a field of this base class.
		/// </summary>
		protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
		{
			return true;
		}

		public BaseOutput()
		{

		}

		/// <summary>
		/// Each subclass decides what is copied; STCombin_ROut_FB copies only BPT.
		/// </summary>
		public abstract void CopyFrom(BaseOutput obj);

		public abstract bool IsEmpty { get; }

		#region 锁钢筋核心信息
		/// <summary>
		/// 锁钢筋核心信息
		/// </summary>
		protected void InvokeRebarLock()
		{
			// Without an owner there is nothing to lock, and the call does nothing.
			if (Owner != null)
				Owner.IsLocked = true;
		}
		#endregion

		#region 让裂缝和挠度计算绳索失效
		/// <summary>
		/// 让裂缝和挠度计算绳索失效
		/// </summary>
		protected void InvokeUpdateCrackAndDeflection()
		{
			// Sets the owner's RebarResult to null; without an owner the call does nothing.
			if (Owner != null)
				Owner.RebarResult = null;
		}
		#endregion

		#region 所标注的钢筋组件(实体)
		/// <summary>
		/// 所标注的钢筋组件(实体)
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public INeedRebar Owner
		{
			get { return _Owner; }
			// The internal setter means only code in this assembly can attach or detach the owner.
			internal set { _Owner = value; }
		}
		#endregion

		#region 通长筋
		/// <summary>
		/// The bars that run through all three positions: for each diameter, the smallest count
		/// found at the end, the center and the start; a diameter missing at one of them gives
		/// none. E.g. 4d20 / 2d20 / 3d20 give 2d20.
		/// </summary>
		public static Outline.OLongitudinalCollection GetOlong(Outline.OLayerCollection end, Outline.OLayerCollection center, Outline.OLayerCollection start)
		{
			// A diameter reaches the result only if it occurs at all three positions; the start
			// list decides which diameters are tried and in what order.
			var result = new Outline.OLongitudinalCollection();
			// Sums Count per diameter across all layers, so 2d20 on one layer and 1d20 on another
			// count as 3 at that position.
			Func<Outline.OLayerCollection, Dictionary<int, int>> countByDiameter = layers => layers.Longitudinals
				.GroupBy(p => p.Diameter).ToDictionary(g => g.Key, g => g.Sum(p => p.Count));
			var atEnd = countByDiameter(end);
			var atCenter = countByDiameter(center);
			foreach (var group in start.Longitudinals.GroupBy(p => p.Diameter))
			{
				int countEnd, countCenter;
				if (!atEnd.TryGetValue(group.Key, out countEnd) || !atCenter.TryGetValue(group.Key, out countCenter))
					continue;
				// The clone of the first start entry of this diameter keeps that entry's other
				// properties; only Count is set on it.
				var olong = group.First().Clone();
				// Example: start 3d20 + 1d20 (4), end 6d20 and center 5d20 give a count of min(4,
				// min(6, 5)) = 4.
				olong.Count = Math.Min(group.Sum(p => p.Count), Math.Min(countEnd, countCenter));
				result.Add(olong);
			}
			return result;
		}
		#endregion

		#region 所属构件
		/// <summary>
		/// 拥有此结果的构件，即Owner
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public INeedRebar ParentElement
		{
			get { return Owner; }
		}
		#endregion

		#region 生成标识键值(若属性有变动则重载CreateKeyFromProperty)
		/// <summary>
		/// 生成标识键值(若属性有变动则重载CreateKeyFromProperty)
		/// </summary>
		/// <returns></returns>
		public virtual string CreateKey()
		{
			// Example: the first call in a process returns " B 0" and the next " B 1", whichever
			// instance makes the call.
			return " B " + _instanceCount++;
		}
		#endregion

		#region 箍筋肢数宏代码
		/// <summary>
		/// 箍筋肢数宏代码
		/// </summary>
		public int ANum
		{
			get
			{
				// Example: BPT 2 gives 502; the code only adds BPT to 500.
				return 500 + BPT;
			}
		}
		#endregion
	}
	#endregion

	#region 钢筋等级表
	public static class Level_2_Char
	{
		#region 图标渲染
		/// <summary>
		/// Filled on first use and then reused, with one cropped image per Level member.
		/// </summary>
		static System.Windows.Media.ImageSource[] _ItemSource = null;

		/// <summary>
		/// 获取等级图标
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static System.Windows.Media.ImageSource ToSymbol(this Level level)
		{
			if (_ItemSource == null)
			{
				// The strip count equals the number of enum names, so the sheet is cut into that
				// many equal-height rows, in enum order.
				int n = Enum.GetNames(typeof(Level)).Length;

				_ItemSource = new System.Windows.Media.ImageSource[n];

				var ss_resources = System.Windows.Application.GetResourceStream(new Uri("/RENLATIA.WindowBase;component/Resources/Level.png", UriKind.RelativeOrAbsolute));

				var ss_source = System.Windows.Media.Imaging.BitmapFrame.Create(ss_resources.Stream);

				// Integer division: a 300-pixel sheet with 30 names gives 10-pixel strips, and any
				// leftover rows at the bottom are never used.
				var ss_H = ss_source.PixelHeight / n;

				var ss_Rect = new System.Windows.Int32Rect { X = 0, Y = 0, Width = ss_source.PixelWidth, Height = ss_H };


				for (var ii = 0; ii < n; ii++)
				{
					ss_Rect.Y = ii * ss_H;

					_ItemSource[ii] = new System.Windows.Media.Imaging.CroppedBitmap(ss_source, ss_Rect);
				}
			}

			// ToIndex gives the enum-order position, which matches the order in which the strips
			// were cut above.
			return _ItemSource[level.ToIndex()];
		}
		#endregion

		#region Char来自《现行规范总复习.pdf》
		/// <summary>
		/// Char来自《现行规范总复习.pdf》
		/// </summary>
		/// <param name="level"></param>
		/// <param name="useFlag"></param>
		/// <returns></returns>
		public static string ToChar(Level level, bool useFlag = true)
		{
			// Either part may be null and then adds nothing; useFlag only controls the leading Φ.
			var ss_char = Level_2_Symbol.ToString(level, Level_2_Symbol.Style._13);
			var ss_kind = Level_2_Kinds.ToString(Level_2_Kinds.ToKind(level));

			return (useFlag ? "Φ" : "") + (ss_char ?? "") + (ss_kind ?? "");
		}


		/// <summary>
		/// 钢筋符合描述
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static byte[] ToBytes(this Level level)
		{
			// The table index comes from characters of the enum name; for a value with no named
			// member, Enum.ToString gives its decimal digits, and the '8' and '1' cases read
			// those.
			var ss_Level = level.ToEnumString();

			switch (ss_Level[0])
			{
				case 'H':
					// The second character, taken as a digit, minus one: '3' gives index 2, the
					// third entry of bs.
					return bs[ss_Level[1] - '0' - 1];
				case 'R':
					// The second and third characters form a two-digit number: '1' and '4' give
					// 14, so index 13.
					return bs[(ss_Level[1] - '0') * 10 + ss_Level[2] - '0' - 1];
				case '8':
					// The third character is added to 19: '2' gives index 21, the first BB table.
					return bs[19 + (ss_Level[2] - '0')];
				case '1':
					// The fourth character is added to 27, so '0' to '2' reach the last three
					// entries, 27 to 29.
					return bs[27 + (ss_Level[3] - '0')];
				default:
					return bs[0];
			}
		}

		/// <summary>
		/// 等级的枚举名称
		/// </summary>
		public static string ToEnumString(this Level level)
		{
			return level.ToString();
		}

		/// <summary>
		/// 等级在枚举中的序号
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static int ToIndex(this Level level)
		{
			// Enum.GetValues orders members by underlying value; Array.IndexOf returns -1 for a
			// value that is not a defined member.
			return Array.IndexOf(Enum.GetValues(typeof(Level)), level);
		}


		#region B10 ~ B50(在Utils.Icon.Resource文件夹中)
		static readonly byte[] B10 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 150, 0, 5, 50, 50, 50, 50, 50, 0, 0, 5, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 60, 0 };
		static readonly byte[] B12 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 155, 0, 5, 50, 50, 50, 50, 50, 0, 5, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 60, 0 };
		static readonly byte[] B14 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 160, 0, 5, 50, 50, 50, 50, 50, 0, 10, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x3c, 0 };
		static readonly byte[] B16 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 160, 0, 5, 50, 50, 50, 50, 50, 0, 15, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x3c, 0 };
		static readonly byte[] B18 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 170, 0, 5, 50, 50, 50, 50, 50, 0, 15, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x4b, 0 };
		static readonly byte[] B20 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 180, 0, 5, 50, 50, 50, 50, 50, 0, 15, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x5a, 0 };
		static readonly byte[] B22 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 180, 0, 5, 50, 50, 50, 50, 50, 0, 20, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x69, 0 };
		static readonly byte[] B24 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 180, 0, 5, 50, 50, 50, 50, 50, 0, 20, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x78, 0 };
		static readonly byte[] B26 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 20, 0, 0xa0, 0xa0, 0xa0, 0xa0, 0xa0, 0, 0x82, 0 };
		static readonly byte[] B28 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 20, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0x91, 0 };
		static readonly byte[] B30 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xa0, 0 };
		static readonly byte[] B32 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xaa, 0 };
		static readonly byte[] B34 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 250, 0, 5, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xb9, 0 };
		static readonly byte[] B36 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xc8, 0 };
		static readonly byte[] B38 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 35, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xe1, 0 };
		static readonly byte[] B40 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 200, 0, 5, 50, 50, 50, 50, 50, 0, 35, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xfa, 0 };
		static readonly byte[] B42 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 250, 0, 5, 50, 50, 50, 50, 50, 0, 35, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xc6, 1 };
		static readonly byte[] B44 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 250, 0, 5, 50, 50, 50, 50, 50, 0, 35, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xd9, 1 };
		static readonly byte[] B46 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 250, 0, 5, 50, 50, 50, 50, 50, 0, 35, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xec, 1 };
		static readonly byte[] B48 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 250, 0, 5, 50, 50, 50, 50, 50, 0, 40, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0xfe, 1 };
		static readonly byte[] B50 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 250, 0, 5, 50, 50, 50, 50, 50, 0, 40, 0, 0xa0, 0xa0, 0x20, 0xa0, 0xa0, 0, 0x9d, 2 };
		#endregion

		#region BB8 ~ BB24(在Utils.Icon.Resource文件夹中)
		static readonly byte[] BB8 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x63, 0, 7, 50, 50, 50, 50, 50, 0, 0x16, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x34, 0 };
		static readonly byte[] BB10 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x63, 0, 7, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x34, 0 };
		static readonly byte[] BB12 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x6e, 0, 7, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x46, 0 };
		static readonly byte[] BB14 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x70, 0, 7, 50, 50, 50, 50, 50, 0, 0x2d, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x46, 0 };
		static readonly byte[] BB16 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x78, 0, 7, 50, 50, 50, 50, 50, 0, 0x2d, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x50, 0 };
		static readonly byte[] BB18 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x80, 0, 7, 50, 50, 50, 50, 50, 0, 0x2d, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x5a, 0 };
		static readonly byte[] BB20 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0x63, 0, 7, 50, 50, 50, 50, 50, 0, 30, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x44, 0 };
		static readonly byte[] BB22 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0xdc, 0, 7, 50, 50, 50, 50, 50, 0, 0x2d, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x46, 0 };
		static readonly byte[] BB24 = { 8, 0x3F, 8, 6, 0x40, 0x40, 0x40, 0x40, 0x40, 0, 0xdc, 0, 7, 50, 50, 50, 50, 50, 0, 0x2d, 0, 0xa0, 0xa0, 0, 0xa0, 0xa0, 0, 0x46, 0 };
		#endregion


		/// <summary>
		/// The order matters: the 21 B tables fill indices 0 to 20 and the 9 BB tables fill 21 to
		/// 29, which is what the offsets in ToBytes rely on.
		/// </summary>
		static byte[][] bs = new byte[30][]
				{
						B10,B12,B14,B16,B18,B20,B22,B24,B26,B28,B30,B32,B34,B36,B38,B40,B42,B44,B46,B48,B50,
						BB8,BB10,BB12,BB14,BB16,BB18,BB20,BB22,BB24
				};
		#endregion

		#region 从字符获取钢筋描述
		/// <summary>
		/// 从字符获取钢筋描述
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static Level FromChar(char value)
		{
			// The same character is read twice, once as a grade symbol and once as a kind.
			var ss_Symbol = Level_2_Symbol.FromString(new string(value, 1));

			var ss_Kind = Level_2_Kinds.FromChar(value);

			// Symbol 4 maps straight to R4 or RR4 by kind; any other symbol starts a block of
			// three Level values at (symbol - 1) * 3, so symbol 3 starts at 6, offset by the kind.
			if (ss_Symbol == 4)
				return (ss_Kind == Kind.Normal ? Level.R4 : Level.RR4);
			else
				return (ss_Symbol - 1) * 3 + (ss_Kind == Kind.Normal ? ss_Kind.ToLevel() : (Level)(ss_Kind - 2));
		}
		#endregion

		#region 转换为字符描述(***弃用)
		/// <summary>
		/// 转换为字符描述(***弃用)
		/// </summary>
		/// <param name="level"></param>
		/// <returns></returns>
		public static string ToLevelString(Level level)
		{
			return Level_2_Symbol.ToString(level, Level_2_Symbol.Style._14) + Level_2_Kinds.ToString(Level_2_Kinds.ToKind(level));
		}
		#endregion
	}
	#endregion

	#region 钢筋集合(小心：可能会引起死循环)
	/// <summary>
	/// 钢筋集合(小心：可能会引起死循环)
	/// </summary>
	[Serializable]
	public class RebarCollection : NotifyPropertyChangedBase
	{
		#region 钢筋直径
		/// <summary>
		/// 钢筋直径
		/// </summary>
		public static readonly int[] DIAMETERS = { 4, 5, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 25, 26, 28, 30, 32, 34, 35, 36, 38, 40, 42, 44, 46, 48, 50 };
		#endregion

		#region 钢筋直径允许值类(辅助提升效率)
		/// <summary>
		/// 钢筋直径允许值类(辅助提升效率)
		/// </summary>
		public class RebarDiamter : NotifyPropertyChangedBase
		{
			private int _Diameter = 0;

			/// <summary>
			/// 直径值
			/// </summary>
			public int Diameter
			{
				get { return _Diameter; }
			}

			private bool _IsChecked = false;

			/// <summary>
			/// 是否选中
			/// </summary>
			public bool IsChecked
			{
				get { return _IsChecked; }
				set
				{
					// The left operand reads the old value before the assignment runs, so the
					// field is always updated but a notification is raised only when the value
					// changed.
					if (_IsChecked == (_IsChecked = value))
						return;


					RaisePropertyChanged();
				}
			}

			/// <summary>
			/// 钢筋直径允许值类(辅助提升效率)
			/// </summary>
			/// <param name="d">直径值</param>
			public RebarDiamter(int d)
			{
				_Diameter = d;
			}

			public override string ToString()
			{
				return Diameter.ToString();
			}
		}
		#endregion

		#region 钢筋直径允许值类(辅助提升效率)
		/// <summary>
		/// 钢筋直径允许值类(辅助提升效率)
		/// </summary>
		public static readonly RebarCollection FULL_SELECTION = new RebarCollection(DIAMETERS);
		#endregion

		/// <summary>
		/// While true, single item check changes do not raise Text; Clear and SetSelection raise it
		/// once after the batch.
		/// </summary>
		bool _isSetting = false;//正在设置选中项(辅助提升效率)

		/// <summary>
		/// 初始化锁：构造时设置范围和选中项期间，本对象不发出属性改变通知
		/// </summary>
		protected bool HoldInitLock { get; set; }

		/// <summary>
		/// Notifications routed here while HoldInitLock is set are dropped; the constructors hold
		/// it while applying their initial settings.
		/// </summary>
		protected override void InvokePropertyChanged(string propertyName)
		{
			if (HoldInitLock)
				return;
			base.InvokePropertyChanged(propertyName);
		}

		private bool _singleSelection = false;

		/// <summary>
		/// 最小单选模式(没有选择项的时候默认选择最后一个项目)
		/// </summary>
		public bool SingleSelection
		{
			get { return _singleSelection; }
			set
			{
				if (_singleSelection == (_singleSelection = value))
					return;

				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// The defaults 0 and int.MaxValue keep every entry of DIAMETERS in range until the range
		/// is narrowed.
		/// </summary>
		int _mind = 0;

		/// <summary>
		/// 允许的最小值
		/// </summary>
		public int MinD
		{
			get { return _mind; }
			set
			{
				if (_mind == (_mind = value))
					return;

				RaisePropertyChanged();
			}
		}

		int _maxd = int.MaxValue;

		/// <summary>
		/// 允许的最大值
		/// </summary>
		public int MaxD
		{
			get { return _maxd; }
			set
			{
				if (_maxd == (_maxd = value))
					return;

				RaisePropertyChanged();
			}
		}

		/// <summary>
		/// 改为string[]
		/// </summary>
		public string Text
		{
			// Example: with 8 and 12 checked this gives "8; 12"; in single-selection mode it shows
			// the one diameter that CheckedDiameters picks.
			get { return string.Join("; ", CheckedDiameters.Select(d => d.ToString())); }
		}

		/// <summary>
		/// 触发Text改变
		/// </summary>
		protected void InvokeTextChanged()
		{
			RaisePropertyChanged("Text");
		}

		#region 默认构造对象
		/// <summary>
		/// 默认构造对象
		/// </summary>
		public RebarCollection()
		{
			// Items are added in DIAMETERS order, so _rebarList[i] always stands for DIAMETERS[i];
			// SetSelection and CheckedDiameters index both with the same i.
			foreach (var d in DIAMETERS)
			{
				var ss_item = new RebarDiamter(d);

				// Each item reports its own changes back here, and those reports drive the Text
				// notification.
				ss_item.PropertyChanged += OnRebarPropertyChanged;

				_rebarList.Add(ss_item);
			}
		}
		#endregion

		#region 特殊构造对象
		/// <summary>
		/// 特殊构造对象
		/// </summary>
		/// <param name="singleSelection">最小单选模式(没有选择项的时候默认选择最后一个项目)(***在初始化前赋其他值)</param>
		/// <param name="mind">允许的最小值</param>
		/// <param name="maxd">允许的最大值</param>
		public RebarCollection(bool singleSelection, int mind, int maxd)
			: this()
		{
			// Only the settings are applied and no item is checked, so in single-selection mode
			// CheckedDiameters falls back to the largest diameter in range.
			HoldInitLock = true;

			SingleSelection = singleSelection;

			MinD = mind;

			MaxD = maxd;

			HoldInitLock = false;
		}
		#endregion

		#region 默认构造对象(可设置初始已选钢筋)
		/// <summary>
		/// 默认构造对象(可设置初始已选钢筋)
		/// </summary>
		/// <param name="selectedDiamaters">初始已选钢筋</param>
		public RebarCollection(params int[] selectedDiamaters)
			: this()
		{
			HoldInitLock = true;

			// Goes through SetSelection with the default range, so a requested value that is not
			// in DIAMETERS checks the smallest entry, 4, instead.
			CheckedDiameters = selectedDiamaters;

			HoldInitLock = false;
		}
		#endregion

		#region 特殊构造对象
		/// <summary>
		/// 特殊构造对象
		/// </summary>
		/// <param name="singleSelection">最小单选模式(没有选择项的时候默认选择最后一个项目)(***在初始化前赋其他值)</param>
		/// <param name="mind">允许的最小值</param>
		/// <param name="maxd">允许的最大值</param>
		/// <param name="selectedDiamaters">选中项</param>
		public RebarCollection(bool singleSelection, int mind, int maxd, params int[] selectedDiamaters)
			: this()
		{
			HoldInitLock = true;

			// SingleSelection, MinD and MaxD are set before CheckedDiameters, because SetSelection
			// clamps the requested diameters to the range in force at that moment.
			SingleSelection = singleSelection;

			MinD = mind;

			MaxD = maxd;

			CheckedDiameters = selectedDiamaters;

			HoldInitLock = false;
		}
		#endregion

		#region 按规则构造对象
		/// <summary>
		/// 按规则构造对象: the smallest and largest D values bound the diameters; the other values
		/// of the rule are not used.
		/// </summary>
		/// <param name="dims">规则值</param>
		public RebarCollection(params RebarDim[] dims)
			: this()
		{
			HoldInitLock = true;

			// With no D entries, MinD and MaxD keep their defaults of 0 and int.MaxValue.
			var ds = dims.Where(d => d.Type == DimType.D).Select(d => d.Value).ToList();
			if (ds.Count > 0)
			{
				MinD = ds.Min();
				MaxD = ds.Max();
			}

			HoldInitLock = false;
		}
		#endregion

		private List<RebarDiamter> _rebarList = new List<RebarDiamter>();//钢筋直径允许值类(辅助提升效率)

		#region 钢筋直径允许值类(辅助提升效率)
		/// <summary>
		/// 钢筋直径允许值类(辅助提升效率)
		/// </summary>
		protected List<RebarDiamter> RList
		{
			get { return _rebarList; }
		}
		#endregion

		#region 所有直径允许值
		/// <summary>
		/// 所有直径允许值
		/// </summary>
		[XmlIgnore]
		public IEnumerable<RebarDiamter> Diameters
		{
			get { return _rebarList; }
		}
		#endregion

		#region 当用户选中时(辅助提升效率)
		/// <summary>
		/// 当用户选中时(辅助提升效率)
		/// </summary>
		private void OnRebarPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Ignored during a Clear or SetSelection batch, which raises Text once at its end.
			if (_isSetting)
				return;

			if (e.PropertyName != Props.IsChecked)
				return;

			InvokeTextChanged();
		}
		#endregion

		/// <summary>
		/// 默认允许值数
		/// </summary>
		public int Count
		{
			// Always the length of DIAMETERS (27), whatever MinD, MaxD or the checks are.
			get { return DIAMETERS.Length; }
		}

		#region 最小允许值
		/// <summary>
		/// 最小允许值
		/// </summary>
		public int Min()
		{
			// Reads the fixed table without regard to MinD, so it always returns 4; Max likewise
			// returns 50.
			return DIAMETERS[0];
		}
		#endregion

		#region 最大允许值
		/// <summary>
		/// 最大允许值
		/// </summary>
		public int Max()
		{
			return DIAMETERS[DIAMETERS.Length - 1];
		}
		#endregion

		#region 执行方法: 获取指定区间的允许值
		/// <summary>
		/// 执行方法: 获取指定区间的允许值
		/// </summary>
		/// <param name="min">最小值</param>
		/// <param name="max">最大值</param>
		/// <returns></returns>
		public IList<int> GetRange(int min, int max)
		{
			// Works on the fixed table alone. Example: min 9, max 21 skips to 10, stops before 22
			// and returns {10, 12, 14, 16, 18, 20}.
			var ss_i_min = 0;

			while (ss_i_min < DIAMETERS.Length && DIAMETERS[ss_i_min] < min) ss_i_min++;

			// A min above 50 leaves nothing.
			if (ss_i_min == DIAMETERS.Length)
				return new int[0];

			var ss_i_max = ss_i_min;

			while (ss_i_max < DIAMETERS.Length && DIAMETERS[ss_i_max] <= max) ss_i_max++;

			var ss_count = ss_i_max - ss_i_min;

			// Happens when max lies below the first diameter not smaller than min, for example min
			// 9 with max 9.
			if (ss_count == 0)
				return new int[0];

			var ss_result = new int[ss_count];

			Array.Copy(sourceArray: DIAMETERS, sourceIndex: ss_i_min, destinationArray: ss_result, destinationIndex: 0, length: ss_count);

			return ss_result;
		}
		#endregion

		#region 清除允许值
		/// <summary>
		/// 清除允许值
		/// </summary>
		public void Clear()
		{
			// The finally clears the batch flag even if a handler throws, so later single changes
			// notify again.
			try
			{
				_isSetting = true;

				foreach (var x in _rebarList)
					x.IsChecked = false;
			}
			finally
			{
				_isSetting = false;
			}

			InvokeTextChanged();
		}
		#endregion

		#region 全选允许值
		/// <summary>
		/// 全选允许值
		/// </summary>
		/// <param name="diameters">选中</param>
		public void SetSelection(IEnumerable<int> diameters)
		{
			try
			{
				_isSetting = true;

				// Starts from a blank selection, so the call replaces the current checks rather
				// than adding to them.
				foreach (var x in _rebarList)
					x.IsChecked = false;

				// Indices ss_i_min to ss_i_max - 1 cover the part of DIAMETERS within MinD..MaxD,
				// found by the same scan as GetRange.
				int ss_i_min = 0;

				while (ss_i_min < DIAMETERS.Length && DIAMETERS[ss_i_min] < MinD) ss_i_min++;

				int ss_i_max = ss_i_min;

				while (ss_i_max < DIAMETERS.Length && DIAMETERS[ss_i_max] <= MaxD) ss_i_max++;

				foreach (var d in diameters)
				{
					var ss_found = false;

					for (int ii = ss_i_min; ii < ss_i_max; ii++)
						if (DIAMETERS[ii] == d)
						{
							_rebarList[ii].IsChecked = true;
							ss_found = true;
							break;
						}

					// A requested diameter outside the range, or not in the table, checks the
					// smallest allowed diameter instead. Example: MinD 8, MaxD 20 and a request of
					// {12, 30} check 12 and 8.
					if (!ss_found)
						_rebarList[ss_i_min].IsChecked = true;
				}


				// The finally below still clears the flag if anything before this point throws.
				_isSetting = false;

				InvokeTextChanged();
			}
			finally
			{
				_isSetting = false;
			}

		}
		#endregion

		#region 已选择的项目
		/// <summary>
		/// 已选择的项目
		/// </summary>
		public int[] CheckedDiameters
		{
			get
			{
				// Single-selection mode always returns exactly one diameter: the first checked one
				// within MinD..MaxD, or else the largest diameter in that range.
				if (SingleSelection)
				{
					var ss_ii = 0;

					while (ss_ii < DIAMETERS.Length && DIAMETERS[ss_ii] < MinD) ss_ii++;

					var ss_i_min = ss_ii;
					// The entry at ss_i_min joins the range before MaxD is tested, then the scan
					// goes on while entries stay within MaxD. Example: MinD 10, MaxD 25 cover
					// indices 4 to 12, so with nothing checked the result is 25.
					ss_ii += 1;

					while (ss_ii < DIAMETERS.Length && DIAMETERS[ss_ii] <= MaxD) ss_ii++;

					var ss_i_max = ss_ii;


					for (var ii = ss_i_min; ii < ss_i_max; ii++)
						if (_rebarList[ii].IsChecked)
							return new int[] { _rebarList[ii].Diameter };

					return new int[] { DIAMETERS[ss_i_max - 1] };
				}
				else
				{
					// Multi-selection returns every checked item in table order, ignores MinD and
					// MaxD, and is empty when nothing is checked.
					return (from c in _rebarList where c.IsChecked select c.Diameter).ToArray();
				}
			}

			set
			{
				// Assigning replaces the whole selection through SetSelection, with range
				// clamping.
				SetSelection(value);
			}
		}
		#endregion
	}
	#endregion

	#region 钢筋直径帮助类(+从钢筋列表类型转换而来)
	/// <summary>
	/// 钢筋直径允许值类(辅助提升效率)
	/// </summary>
	public class RebarDiameterHelper
	{
		/// <summary>
		/// 可用的所有直径
		/// </summary>
		public IEnumerable<int> AllDiameters
		{
			get { return RebarCollection.DIAMETERS; }
		}

		#region 默认构造对象
		/// <summary>
		/// 默认构造对象
		/// </summary>
		public RebarDiameterHelper() { }
		#endregion
	}
	#endregion

	#region 合通钢筋输出对象-结果(***仅计算时用)
	/// <summary>
	/// 合通钢筋输出对象-结果(***仅计算时用)
	/// </summary>
	[Serializable]
	public sealed class STCombin_ROut : STCombinBase, INeedRebar
	{
		/// <summary>
		/// Stays null until ROutput is first read or assigned.
		/// </summary>
		BaseOutput _routput = null;//钢筋输出对象合集(初始实例化1次，轻易不要替换实例)

		#region 钢筋输出对象合集(初始实例化1次，轻易不要替换实例)
		/// <summary>
		/// 钢筋输出对象合集(初始实例化1次，轻易不要替换实例)
		/// </summary>
		public BaseOutput ROutput
		{
			// Creates the empty default result on first read, so this getter never returns null.
			get { return _routput??(_routput= new STCombin_ROut_FB()); }

			set
			{
				// The old reference is read before the assignment, so the change is raised only
				// for a different instance.
				if (ReferenceEquals(_routput, _routput = value))
					return;

				RaisePropertyChanged(Props.ROutput);
			}
		}
		#endregion

		#region 构造参数
		/// <summary>
		/// 构造参数
		/// </summary>
		//公共构造器
		public STCombin_ROut()
		{

		}
		#endregion

		#region 转换为字符串(该方法比较耗时)
		/// <summary>
		/// 转换为字符串(该方法比较耗时)
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Name;
		}
		#endregion

		#region 同步 未改进算法 obsolete in V3.0
		int INeedRebar.BPT { get; set; }
		#endregion

		#region 同步 新算法
		AccurateCollection INeedRebar.RAccurate { get; set; }

		/// <summary>
		/// These explicit INeedRebar members are separate auto-properties; code holding this object
		/// as INeedRebar reads and writes them, not the public ROutput above.
		/// </summary>
		BaseOutput INeedRebar.ROutput { get; set; }

		BaseInput INeedRebar.RInput { get; set; }

		BaseInput INeedRebar.RInputOriginally { get; set; }

		BaseInput INeedRebar.RInputOriginallyOld { get; set; }

		/// <summary>
		/// 创建钢筋对象(接口实现)-新算法
		/// </summary>
		/// <returns></returns>
		BaseContext INeedRebar.CreateRebarContext()
		{
			// Each call returns a new context bound to this object.
			return new STNeedRebar_R_COCC((STCombin_ROut)this);
		}

		/// <summary>
		/// 获取当前截面位置与几何特性(接口实现)-新算法
		/// </summary>
		/// <returns></returns>
		SectionBase INeedRebar.GetSection()
		{
			// Section lookup is not supported for this type and throws.
			throw new NotSupportedException();
		}
		#endregion

		#region 克隆(带减)
		/// <summary>
		/// 克隆(带减)
		/// </summary>
		/// <returns></returns>
		protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
		{
			// Only Pull is handled; any other mode returns false without touching this object.
			if (mode != SyncMode.Pull)
			{
				return false;
			}


			//基类需要解析的
			var ss_that = obj as STCombin_ROut;

			if (ss_that == null)
				return false;


			// When both sides already share one output instance, nothing needs copying.
			if (!ReferenceEquals(ROutput, ss_that.ROutput))
			{
				//内部对象不为空的时候才有必要克隆
				if (ss_that.ROutput != null)
				{
					if (ROutput == null)
					{
						SynchronizeHelper.CloneFrom(ss_that.ROutput, SynchronizeMode, out _routput);
					}
					else
					{
						// The existing output instance is passed as the target, not replaced, so
						// references already held to it still point at this object's result.
						ss_that.ROutput.SynchronizeTo(ROutput, SynchronizeMode);
					}
				}
				else
				{
					_routput = null;
				}
			}


			// After the output is handled, the result is whatever the base group synchronization
			// reports.
			return base.OnSynchronizing(obj, mode);
		}
		#endregion

		#region 锁钢筋核心信息
		/// <summary>
		/// 指示有未解决的变更点，已经操作无法回退[仅供代码计算依赖时使用]
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public bool IsLocked
		{
			// Locked means the output has an owner; assigning through this property throws
			// NotSupportedException.
			get { return ROutput.Owner != null; }
			set { throw new NotSupportedException(); }
		} 
		#endregion
	}
	#endregion

	#region 合通钢筋输出对象-数据(***仅输入用)
	/// <summary>
	/// 合通钢筋输出对象-数据(***仅输入用)
	/// </summary>
	[Serializable]
	public sealed class STCombin_RIn : STCombinBase, INeedRebar
	{
		BaseInput _rinput = null;//钢筋输入对象合集(初始实例化1次，轻易不要替换实例)

		#region 钢筋输入对象合集(初始实例化1次，轻易不要替换实例)
		/// <summary>
		/// 钢筋输入对象合集(初始实例化1次，轻易不要替换实例)
		/// </summary>
		public BaseInput RInput
		{
			// No lazy default: RInput stays null until it is set or pulled from another instance.
			get { return _rinput; }
			set
			{
				if (ReferenceEquals(_rinput, _rinput = value))
					return;

				RaisePropertyChanged(Props.RInput);
			}
		}
		#endregion

		#region 构造参数
		/// <summary>
		/// 构造参数
		/// </summary>
		//公共构造器
		public STCombin_RIn()
		{

		}
		#endregion

		#region 转换为字符串(该方法比较耗时)
		/// <summary>
		/// 转换为字符串(该方法比较耗时)
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Name;
		}
		#endregion

		#region 同步 未改进算法 obsolete in V3.0
		int INeedRebar.BPT { get; set; }
		#endregion

		#region 同步 新算法
		bool INeedRebar.IsLocked { get; set; }

		AccurateCollection INeedRebar.RAccurate { get; set; }

		BaseOutput INeedRebar.ROutput { get; set; }

		BaseInput INeedRebar.RInputOriginally { get; set; }

		BaseInput INeedRebar.RInputOriginallyOld { get; set; }

		/// <summary>
		/// 创建钢筋对象(接口实现)-新算法
		/// </summary>
		/// <returns></returns>
		BaseContext INeedRebar.CreateRebarContext()
		{
			// This input-only type cannot create a rebar context.
			throw new NotSupportedException();
		}

		/// <summary>
		/// 获取当前截面位置与几何特性(接口实现)-新算法
		/// </summary>
		/// <returns></returns>
		SectionBase INeedRebar.GetSection()
		{
			throw new NotSupportedException();
		}
		#endregion

		#region 克隆(带加)
		/// <summary>
		/// 克隆(带加)
		/// </summary>
		/// <returns></returns>
		protected override bool OnSynchronizing(SynchronizeObject obj, SyncMode mode)
		{
			// Same Pull-only rule as STCombin_ROut, applied to RInput.
			if (mode != SyncMode.Pull)
			{
				return false;
			}


			//基类需要解析的
			var ss_that = obj as STCombin_RIn;

			if (ss_that == null)
				return false;


			if (!ReferenceEquals(RInput, ss_that.RInput))
			{
				//內部对象不为空的时候才有必要克隆
				if (ss_that.RInput != null)
				{
					if (RInput == null)
					{
						// The clone is written straight into the field, so the setter and its
						// change notification are bypassed.
						SynchronizeHelper.CloneFrom(ss_that.RInput, SynchronizeMode, out _rinput);
					}
					else
					{
						ss_that.RInput.SynchronizeTo(RInput, SynchronizeMode);
					}
				}
				else
				{
					// A null source input clears this one, also without a notification.
					_rinput = null;
				}
			}


			return base.OnSynchronizing(obj, mode);
		}
		#endregion
	}
	#endregion

	#region 合通钢筋对象组
	/// <summary>
	/// 合通钢筋对象组
	/// </summary>
	public abstract class STCombinBase : STGroup
	{
		#region 构造参数:(必须保证所有子对象为STObject及其子类型)(***仅供编辑UI使用)
		/// <summary>
		/// 构造参数:(必须保证所有子对象为STObject及其子类型)(***仅供编辑UI使用)
		/// </summary>
		protected STCombinBase() { }
		#endregion

		#region 构成此对象的所有可创建出ISegmentNeedRebar的STObject对象(***计算耗时->缓存)
		/// <summary>
		/// 构成此对象的所有可创建出ISegmentNeedRebar的STObject对象
		/// </summary>
		public IEnumerable<ISegmentNeedRebar> CombinedItems
		{
			get
			{
				// Re-filters Items on every enumeration and yields only members that implement
				// ISegmentNeedRebar, in Items order.
				foreach (var ss_stObj in Items)
				{
					if (ss_stObj is ISegmentNeedRebar)
						yield return (ISegmentNeedRebar)ss_stObj;
				}
			}
		}
		#endregion

		#region Category
		/// <summary>
		/// Category
		/// </summary>
		public Category Category
		{
			get
			{
				// The same constant for every combined group.
				return Category.Rebar;
			}
		}
		#endregion
	}
	#endregion

	#region 合通钢筋的配筋上下文
	/// <summary>
	/// 合通钢筋的配筋上下文: it works on the combined group it was made for, and is empty once
	/// cleared.
	/// </summary>
	public class STNeedRebar_R_COCC : BaseContext
	{
		public STNeedRebar_R_COCC(STCombin_ROut combin)
		{
			Combin = combin;
		}

		public STCombin_ROut Combin { get; private set; }

		public override bool IsEmpby
		{
			// True only after Clear, or when the context was built with null.
			get { return Combin == null; }
		}

		public override void Clear()
		{
			// Drops the link to the group; the context then reports empty.
			Combin = null;
		}
	}
	#endregion

	#region 合通钢筋输出对象的默认结果
	/// <summary>
	/// 合通钢筋输出对象的默认结果：合通组刚建立、还没有计算结果时使用，不含任何钢筋
	/// </summary>
	[Serializable]
	public class STCombin_ROut_FB : BaseOutput
	{
		public override void GetHoopSpace(out int spaceCompact, out int space)
		{
			// The empty default has no hoops, so both spacings are 0.
			spaceCompact = 0;
			space = 0;
		}

		public override void CopyFrom(BaseOutput obj)
		{
			// Only BPT is carried over; IsEmpty still reports true afterwards.
			BPT = obj.BPT;
		}

		public override bool IsEmpty
		{
			get { return true; }
		}
	}
	#endregion
}
