/*
 * Models a floor slab as a list of edges, where each edge is split into units that can point to
 * units on other slabs or models, both by ID strings and by object references. The slab keeps a
 * thickness H and a base elevation OffsetZ. When a bounding box array exists, the H and OffsetZ
 * setters keep its Z range in step with them. Setting IsRoomHole on a slab that has an owner
 * rebuilds the outline: every edge curve, in edge order, is passed with H to SetPolygonByEdges.
 * The edge-to-slab and unit-to-edge back-references and the unit-to-linked-object references are
 * excluded from serialization, so after loading only the ID strings remain and those references
 * are null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Floor;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.XcAnalysis.Model;

namespace RENLATIA.SydeTro
{
	/// <summary>
	/// 板块
	/// </summary>
	[XmlInclude(typeof (STFloorC))]
	[Serializable]
	public class STFloor : STAreaSegment
	{
		#region Fields

		private GetPolygonToLongBase _getPolygon;
		/// <summary>
		/// When present, entry 0 holds the lower Z of the box and entry 1 the upper Z; the H and
		/// OffsetZ setters rewrite both entries and leave X and Y alone.
		/// </summary>
		private GePoint3d[] _boundbox;

		/// <summary>
		///  标识是否为开洞板
		/// </summary>
		private bool _isRoomHole;


		/// <summary>
		/// Thickness, which may be negative; a negative value puts the slab below OffsetZ instead
		/// of above it.
		/// </summary>
		private double _h;
		private double _OffsetZ;

		private ControledObservableCollection<STFloorEdge> _edges;

		#endregion

		/// <summary>
		/// The component the slab belongs to; null while the slab stands alone.
		/// </summary>
		[XmlIgnore]
		public STComponent OwnerSystem
		{
			// Returns the inherited Owner, so IsRoomHole tests the same object that the base class
			// holds.
			get { return Owner; }
		}

		/// <summary>
		/// Rebuilds the outline from the curves of the edges at the current thickness.
		/// </summary>
		private void UpdatePolygon()
		{
			// The curves are collected in the order of Edges, so the outline follows that edge
			// order.
			var curves = new List<LongBase>();
			foreach (var edge in Edges)
			{
				curves.Add(edge.Curve);
			}
			// Because curves is a List<LongBase> and H is a double, this calls the
			// (List<LongBase>, double) overload, with the thickness as the top height.
			SetPolygonByEdges(curves, H);
		}

		public bool IsHole
		{
			get { throw new ApplicationException(); }
		}

		public bool IsPolygonOrderLocked { get; set; }

		/// <summary>
		///  标识是否为开洞板
		/// </summary>
		public bool IsRoomHole
		{
			get { return _isRoomHole; }
			set
			{
				// Both branches store the flag; only an owned slab also rebuilds its outline, so a
				// free-standing slab can be configured without outline work.
				if (OwnerSystem == null)
				{
					_isRoomHole = value;
					return;
				}
				_isRoomHole = value;
				UpdatePolygon();
			}
		}

		/// <summary>
		/// 是否为矩形
		/// </summary>
		public bool IsRectangle
		{
			get { throw new ApplicationException(); }
		}

		public override Category Category
		{
			get { return Category.Floor; }
		}

		[XmlIgnore]
		public override STType STType
		{
			get { return base.STType; }
			set
			{
				// Assigning the current value returns before the check, so it never throws, even
				// if the current type is not STFloorC.
				if (value == base.STType)
				{
					return;
				}

				// Any other new value is rejected with an exception and base.STType keeps its old
				// value.
				if (value != STType.STFloorC)
				{
					throw new Exception("板块类型只能为普通板块");
				}
				base.STType = value;
			}
		}

		public double H
		{
			get { return _h; }
			set
			{
				_h = value;
				// Example: with OffsetZ = 3 and H set to 0.2 the box spans Z 3 to 3.2; with H =
				// -0.2 it spans 2.8 to 3, so entry 0 stays the lower bound. H = 0 takes the else
				// branch, and both entries become OffsetZ.
				if (_boundbox != null)
				{
					if (_h > 0.0)
					{
						_boundbox[0].Z = OffsetZ;
						_boundbox[1].Z = OffsetZ + H;
					}
					else
					{
						_boundbox[0].Z = OffsetZ + H;
						_boundbox[1].Z = OffsetZ;
					}
				}
			}
		}

		public double OffsetZ
		{
			get { return _OffsetZ; }
			set
			{
				_OffsetZ = value;
				// Uses the same rule as the H setter. Both setters recompute the box from the two
				// stored values, so H and OffsetZ can be set in either order.
				if (_boundbox != null)
				{
					if (_h > 0)
					{
						_boundbox[0].Z = OffsetZ;
						_boundbox[1].Z = OffsetZ + H;
					}
					else
					{
						_boundbox[0].Z = OffsetZ + H;
						_boundbox[1].Z = OffsetZ;
					}
				}
			}
		}

		public ControledObservableCollection<STFloorEdge> Edges
		{
			get { return _edges; }
			// The new collection replaces the old one as is; the setter does not touch the Owner
			// of the edges in it, and null is accepted.
			set { _edges = value; }
		}

		/// <summary>
		/// 边界：各边的复本列表，增删不改动板块
		/// </summary>
		[XmlIgnore]
		public List<STFloorEdge> Boundary
		{
			// Each call builds a new list holding the same edge objects. Adding or removing
			// entries leaves _edges unchanged, but changes made to an edge show through. A null
			// _edges makes this throw.
			get { return new List<STFloorEdge>(_edges); }
		}

		/// <summary>
		/// 获取包围盒的变换矩阵
		/// </summary>
		public bool GetTrans(out ControledObservableCollection<Point> polygons, out GeTransformation3d trans)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 获取带余量包围盒
		/// </summary>
		public GePoint3d[] GetBoundbox()
		{
			throw new ApplicationException();
		}

		private GePoint3d[] GetBound()
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 获取实际包围盒
		/// </summary>
		public GePoint3d[] GetBoundboxReal()
		{
			throw new ApplicationException();
		}

		public override bool IsEquals(object obj)
		{
			throw new ApplicationException();
		}

		#region Constructor

		public STFloor()
		{
			// Starts with an empty edge collection, so Edges, Boundary and UpdatePolygon work on a
			// new slab without a null check.
			_edges = new ControledObservableCollection<STFloorEdge>();
		}

		#endregion

		public override void Transform(GeVector3d offset)
		{
			throw new ApplicationException();
		}

		#region floor edge

		private bool Contains(IList<STFloorEdge> p_lstObj, STFloorEdge p_objFind, int A_2)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 获取板边当前板跨
		/// </summary>
		public STFloorEdgeUnit GetEdgeUnit(string id)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 得到法向量
		/// </summary>
		public GeDirection3d GetNormal()
		{
			throw new ApplicationException();
		}

		public override bool Update(STModelObject obj)
		{
			throw new ApplicationException();
		}

		private List<STFloorEdge> GetSTCollection(STFloorEdge p_obj, bool? bNear, double dDist, bool? bNear2, double dDist2)
		{
			throw new ApplicationException();
		}

		public void AlignEdgeToRef(bool? bEdgeToInnder, double dInnerDist, bool? bEdgeToOutter, double dOutterDist)
		{
			throw new ApplicationException();
		}

		/// 1板边出发点与参考相交
		/// 2板边出发点平顺过渡
		/// 3吻合上一板边开门
		/// 4吻合下一板边收门 
		private void AlignEdgeToRef()
		{
			throw new ApplicationException();
		}

		#endregion

		#region XYZ

		/// <summary>
		/// 修改线方向
		/// </summary>
		public void LinkedEdge(STFloorEdge curEdge, STFloorEdge nextEdge)
		{
			throw new ApplicationException();
		}

		private void GetRoundNum(IList<GePoint3d> p_obj, out int dx, out int dy, out int dz)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 根据点集设置轮廓线
		/// </summary>
		/// <param name="points">用于给板块设置的点集</param>
		public void SetPolygonByPoints(IList<GePoint3d> points)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 根据点集设置轮廓线
		/// </summary>
		/// <param name="points">用于给板块设置的点集</param>
		public void SetPolygonByPoints(IList<Point> points)
		{
			throw new ApplicationException();
		}

		private Line GetLine(GePoint3d pt1, GePoint3d pt2, GePoint3d pt3, double s)
		{
			throw new ApplicationException();
		}

		private GePoint3d GetPt3d(GePoint3d pt1, GePoint3d pt2, GePoint3d pt3, double s)
		{
			throw new ApplicationException();
		}

		protected Line CreateLine(GePoint3d start, GePoint3d end)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// 根据边集设置轮廓线
		/// </summary>
		/// <param name="edges">边集</param>
		public void SetPolygonByEdges(IList<LongBase> edges)
		{
			throw new ApplicationException();
		}

		#endregion

		#region XY

		private IList<Point> GetPoints()
		{
			throw new ApplicationException();
		}

		public IEnumerable<GePoint3d> GetEndPoints()
		{
			throw new ApplicationException();
		}

		public IList<Point> GetPolygon()
		{
			throw new ApplicationException();
		}

		public void SetMaxPolygonByEdges(List<LongBase> srcEdges, out List<List<LongBase>> opens)
		{
			throw new ApplicationException();
		}

		private List<LongBase> GetlstLongBase(List<LongBase> p_lstObj, out List<List<LongBase>> p_lstlstObj)
		{
			throw new ApplicationException();
		}

		private GePolygon GetGePolygon(List<LongBase> p_obj)
		{
			throw new ApplicationException();
		}

		public void SetPolygonByEdges(List<LongBase> srcEdges, double dTopHeight)
		{
			throw new ApplicationException();
		}

		public void SetPolygonByEdges(List<STFloorEdgeUnit> srcEdges, double dTopHeight)
		{
			throw new ApplicationException();
		}

		public bool IsOnPlane(List<STFloorEdgeUnit> srcEdges)
		{
			throw new ApplicationException();
		}

		private List<STFloorEdgeUnit> GetSTFloorEdgeUnit(List<STFloorEdgeUnit> p_obj, double p_Z)
		{
			throw new ApplicationException();
		}

		private LongBase SetLongbaseEnd(LongBase p_obj, LongBase P_objFrom)
		{
			throw new ApplicationException();
		}

		#endregion

		#region 转换方法

		private List<STFloorEdge> GetSTFloorEdge(List<STFloorEdgeUnit> p_obj)
		{
			throw new ApplicationException();
		}

		private List<LongBase> GetLongBases(List<LongBase> p_obj)
		{
			throw new ApplicationException();
		}

		#endregion

		#region 参考顶部标高

		public void AdjustToElevetion(double dElevation)
		{
			throw new ApplicationException();
		}

		#endregion

		#region 高度相关

		/// <summary>
		/// 判定该板是否水平
		/// </summary>
		public bool IsOnPlane(List<LongBase> srcEdges)
		{
			throw new ApplicationException();
		}

		private List<LongBase> GetLongBases(List<LongBase> p_obj, double p_z)
		{
			throw new ApplicationException();
		}

		#endregion

		public override GePoint3d GetEndPoint(int index)
		{
			throw new ApplicationException();
		}

		/// <summary>
		/// Static helper that reads the 3D coordinate out of a Point.
		/// </summary>
		private static GePoint3d GetCoordinate(Point p_obj)
		{
			return p_obj.Coordinate;
		}

		#region STFloorEdgeUnitAll

		/// <summary>
		/// Private holder that pairs a list of edge units with an offsetY; GetOffsetY and
		/// SetOffsetY only read and write that value.
		/// </summary>
		private class STFloorEdgeUnitAll
		{
			#region Fields

			private List<STFloorEdgeUnit> _lstSTFloorEdgeUnit;
			private double offsetY;

			#endregion

			public List<STFloorEdgeUnit> GetSTFloorEdgeUnit()
			{
				throw new ApplicationException();
			}

			public double GetOffsetY()
			{
				return offsetY;
			}

			public void SetOffsetY(double p_obj)
			{
				offsetY = p_obj;
			}

			public STFloorEdge GetSTFloorEdge()
			{
				throw new ApplicationException();
			}

			public void SetOffsetYAll(double p_obj)
			{
				throw new ApplicationException();
			}
		}

		#endregion

		#region STFloorEdge

		/// <summary>
		/// Outline edge: a curve plus an ordered collection of units. [Serializable] and XML
		/// serialization both skip _Owner, so a loaded edge has a null Owner until the internal
		/// setter assigns it.
		/// </summary>
		[Serializable]
		public sealed class STFloorEdge
		{
			#region fields

			[NonSerialized] private STFloor _Owner;

			private string _uid;

			/// <summary>
			/// Curve of this edge; UpdatePolygon reads it when rebuilding the slab outline.
			/// </summary>
			private LongBase _along;

			private ControledObservableCollection<STFloorEdgeUnit> _units;

			#endregion

			#region Property

			public string ID
			{
				get { return _uid; }
				set { _uid = value; }
			}

			public LongBase Curve
			{
				get { return _along; }
				set { _along = value; }
			}

			[XmlIgnore]
			public STFloor Owner
			{
				get { return _Owner; }
				internal set { _Owner = value; }
			}

			public ControledObservableCollection<STFloorEdgeUnit> Units
			{
				get { return _units; }
				set { _units = value; }
			}

			/// <summary>
			/// 本边轴线的分析线
			/// </summary>
			[XmlIgnore]
			public LineRelation Line
			{
				// Each read creates a new LineRelation from the current curve, with null as the
				// second argument, so nothing is cached between reads.
				get { return new LineRelation(_along, null); }
			}

			/// <summary>
			/// 1：本边有板跨连到另一板块（两板之间的边）；0：外边
			/// </summary>
			[XmlIgnore]
			public int STFloorTag
			{
				get
				{
					// Returns 1 at the first unit whose LinkedFloorId is neither null nor empty.
					// With no units, or only null or empty IDs, the result is 0; for example, IDs
					// null and "" give 0, and adding one unit with "F2" gives 1.
					foreach (var unit in _units)
					{
						if (!string.IsNullOrEmpty(unit.LinkedFloorId))
							return 1;
					}
					return 0;
				}
			}

			#endregion

			public void Transform(GeVector3d vOffset)
			{
				throw new ApplicationException();
			}

			#region Constructor

			public STFloorEdge()
			{
				// The parameterless constructor leaves Curve null; both constructors start with an
				// empty unit collection, so STFloorTag can loop without a null check.
				_units = new ControledObservableCollection<STFloorEdgeUnit>();
			}

			public STFloorEdge(LongBase curve)
			{
				_units = new ControledObservableCollection<STFloorEdgeUnit>();
				_along = curve;
			}


			public void InsertUnit(STFloorEdgeUnit edgeUnit)
			{
				throw new ApplicationException();
			}

			#endregion

			private bool CheckContains(IList<STFloorEdgeUnit> p_lstObj, STFloorEdgeUnit p_objFind, int p_int)
			{
				throw new ApplicationException();
			}

			public override string ToString()
			{
				throw new ApplicationException();
			}

			public void SetEndPoint(GePoint3d point)
			{
				throw new ApplicationException();
			}

			public void SetStartPoint(GePoint3d point)
			{
				throw new ApplicationException();
			}

			public STFloorEdge Clone()
			{
				throw new ApplicationException();
			}
		}

		#endregion

		#region STFloorEdgeUnit

		/// <summary>
		/// 板跨
		/// </summary>
		[Serializable]
		public sealed class STFloorEdgeUnit
		{
			#region Fields

			/// <summary>
			/// The link ID fields are what survives serialization; the matching object references
			/// below are [NonSerialized].
			/// </summary>
			private string _uid;
			private string _linkedModelID;
			private string _linkedFloorID;
			private string _linkedUnitID;
			/// <summary>
			/// Serialized by XmlSerializer as the attribute "RTop" instead of a child element.
			/// </summary>
			private double _rebarTop;


			/// <summary>
			/// These three references are excluded from binary and XML serialization, so after
			/// loading they are null even when the matching ID strings are set.
			/// </summary>
			[NonSerialized] private STFloorEdge _Owner;

			[NonSerialized] private STModelObject _LinkedModel;

			[NonSerialized] private STFloorEdgeUnit _LinkedEdgeUnit;

			#endregion

			#region Property


			public string ID
			{
				get { return _uid; }
				set { _uid = value; }
			}

			[XmlAttribute("RTop")]
			public double RebarTop
			{
				get { return _rebarTop; }
				set { _rebarTop = value; }
			}

			public string LinkedModelId
			{
				get { return _linkedModelID; }
				set { _linkedModelID = value; }
			}

			public string LinkedFloorId
			{
				get { return _linkedFloorID; }
				set { _linkedFloorID = value; }
			}

			public string LinkedEdgeUnitId
			{
				get { return _linkedUnitID; }
				set { _linkedUnitID = value; }
			}

			public LongBase Curve { get; set; }

			/// <summary>
			/// The edge's curve, which the outline search reads its directions from.
			/// </summary>
			[XmlIgnore]
			public LongBase EdgeUnit => Curve;

			/// <summary>
			/// Running direction cached by the outline search.
			/// </summary>
			[XmlIgnore]
			public Longitudinal.EdgeUnit.EdgeDirection CacheDirection { get; set; }

			[XmlIgnore]
			public STFloorEdge Owner
			{
				get { return _Owner; }
				internal set { _Owner = value; }
			}

			public STFloor OwnerFloor
			{
				// Walks unit to edge to slab; returns null if the unit has no owning edge, or if
				// the edge itself has no owner.
				get { return _Owner == null ? null : _Owner.Owner; }
			}

			[XmlIgnore]
			[SoapIgnore]
			public STModelObject LinkedModel
			{
				get { return _LinkedModel; }
				set { _LinkedModel = value; }
			}

			#region LinkedEdgeUnit

			[XmlIgnore]
			[SoapIgnore]
			public STFloorEdgeUnit LinkedEdgeUnit
			{
				get { return _LinkedEdgeUnit; }
				set { _LinkedEdgeUnit = value; }
			}


			public bool IsFix
			{
				get { throw new ApplicationException(); }
			}

			#endregion

			#endregion

			#region Constructor

			public STFloorEdgeUnit()
			{
			}

			#endregion

			public bool RefEdgeIsNull()
			{
				throw new ApplicationException();
			}

			public override string ToString()
			{
				throw new ApplicationException();
			}

			public STFloorEdgeUnit Clone()
			{
				throw new ApplicationException();
			}
		}

		#endregion
	}
}
