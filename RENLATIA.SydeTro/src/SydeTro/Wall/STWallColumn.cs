/*
 * Models a wall-section column as an ordered list of STWallColumnEdge items, each with its own
 * length, thickness and graph position. STWallColumn keeps its rebar input and output in one
 * STOutputData combiner and builds plan outlines of its edges on demand, caching them. An edge can
 * point back to its owner through Owner. When an edge's read-only or wall flags change, it drops
 * the owner's cached outlines. Through SetState, it also overwrites the owner's IsValid with its
 * own wall-and-valid result. Neighbour lookups work by list position, so GraphFlowLength and
 * GraphFlowLc depend on the order of SectionEdges. STWallColumnHoop is a separate hoop record that
 * reports changes through its own VMPropertyChanged event.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Column;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Framework;
using System.Linq;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.DataS;

namespace RENLATIA.SydeTro.Wall
{
	/// <summary>
	/// 墙截面异形柱
	/// </summary>
	[Serializable]
	public class STWallColumn : STColumnC, ISegmentNeedRebar, ISTSegment, IElement, ISectionElement, INeedRebar, ICombinCache
	{
		/// <summary>
		/// True only when the edge is a wall edge and its Length is at least LengthMin.
		/// </summary>
		static bool ValidCheck(STWallColumnEdge eg)
		{
			return eg.IsWallEdgeAndValid;
		}

		bool _isValid;
		bool _isGZ;
		double _Ac;

		/// <summary>
		/// 是否构造柱
		/// </summary>
		public override bool IsVirtualModel
		{
			// Virtual exactly when ColumnType is 构造柱; the separately stored _isGZ flag behind
			// IsGZZ is not consulted here.
			get { return this.ColumnType == STWallColumnType.构造柱; }
		}
		public double Ac
		{
			get { return _Ac; }
			set { _Ac = value; }
		}
		public bool IsGZZ
		{
			get { return _isGZ; }
			set { _isGZ = value; }
		}

		[XmlIgnore]
		public bool IsShort
		{
			get
			{
				// Every column type other than 常规 and 端柱 counts as short.
				return this.ColumnType != STWallColumnType.常规 && this.ColumnType != STWallColumnType.端柱;
			}
		}
		STWallColumnType _ctype;
		public STWallColumnType ColumnType
		{
			get
			{
				return _ctype;
			}
			set
			{
				// Setting the same type again is a no-op; a real change discards computed rebar
				// output, if any, because it no longer matches the column type.
				if (_ctype != value)
				{
					_ctype = value;
					this.RebarOutput?.Clear();
					((this as ISegmentNeedRebar) as ISegmentNeedRebar).InvokePropertyChanged(ISegmentNeedRebarProperty.Count);
				}
			}
		}

		#region 钢筋计算
		/// <summary>
		/// Holds four slots: Properties is the working input, POriginally the user's input,
		/// OriginallyOld a clone taken when the input is set, and Output the result. The
		/// constructor creates it, so it is not null for instances built that way.
		/// </summary>
		STOutputData<STWallColumnRIn, STWallColumnROut> _combiner;
		public STWallColumnRIn RebarInput
		{
			get
			{
				// The working input is created on first read and bound to this column; after it is
				// set to null, the next read creates a fresh one.
				if (_combiner.Properties == null)
					this._combiner.Properties = new STWallColumnRIn(this);
				return _combiner.Properties;
			}
			set { _combiner.Properties = value; }
		}
		/// <summary>
		/// 用户原有的钢筋输入
		/// </summary>
		public STWallColumnRIn RebarInputOriginally
		{
			get
			{
				// Created on demand as well, so this getter does not return null.
				if (_combiner.POriginally == null)
					this._combiner.POriginally = new STWallColumnRIn(this);
				// Reading this property has side effects: it syncs Level into both inputs and
				// copies the original input into RebarInput, which is created first when missing.
				_combiner.POriginally.Level = this.Level;
				// The working input gets a cloned Level so edits to it do not reach the original
				// input or this column; outside a document both get none.
				this.RebarInput.Level = this.Level?.Clone() as STLevel;
				this.RebarInput.SetData(_combiner.POriginally);
				return _combiner.POriginally as STWallColumnRIn;
			}
			set
			{
				if (value != null)
				{
					// The value becomes the original input; Properties and OriginallyOld each get their
					// own clone, so later edits to the passed value do not change either of them.
					_combiner.POriginally = value;
					// From here on RebarInput is this clone, so the reset and the thickness check
					// below act on the working input, not on the passed value.
					_combiner.Properties = value.Clone() as STWallColumnRIn;
					_combiner.Properties.SetData(_combiner.POriginally);
					_combiner.OriginallyOld = value.Clone() as STWallColumnRIn;
					//重设hoop,因为_wallEdge数量可能已改变
					this.RebarInput.ResetGEdgeRelatitives();
					this._combiner.Properties.CheckThickBuddy();
				}
				else
				{
					// An existing original input is kept and Clear is called on it, while
					// OriginallyOld is set to null; Properties and Output are left as they are.
					if (_combiner.POriginally != null)
						this._combiner.POriginally.Clear();
					_combiner.OriginallyOld =
						value = null;
				}
			}
		}

		/// <summary>
		/// 默认是VisibleOfBender为false，
		/// 但是代入螺旋箍筋后结果都是true
		/// </summary>
		public STWallColumnROut RebarOutput
		{
			get { return _combiner.Output; }
			set { _combiner.Output = value; }
		}
		#endregion
		#region 钢筋计算Old
		[SoapIgnore]
		[XmlIgnore]
		public AccurateCollection RAccurate
		{
			get; set;
		}
		#endregion
		#region EdgeS
		ControledObservableCollection<STWallColumnEdge> _edges;
		public int EdgeCount
		{
			// Requires SectionEdges to be set; unlike FirstEdgeByGraphEdgeId and ContourOutlines,
			// this does not check for null.
			get { return this.SectionEdges.Count; }
		}
		public ControledObservableCollection<STWallColumnEdge> SectionEdges
		{
			get { return this._edges; }
			set
			{
				this._edges = value;
			}
		}
		#endregion
		public string PrefixName
		{
			get { return _prefixName; }
			set { _prefixName = value; }
		}
		public string FullName
		{
			// For example, PrefixName "W1" gives "AC W1", and a null prefix gives "AC ".
			get { return "AC " + this.PrefixName; }
		}
		[XmlIgnore]
		[SoapIgnore]
		public bool IsExpanded
		{
			get { return this._IsExpanded; }
			set
			{
				this._IsExpanded = value;
				NotifyPropertyChanged(STColumnC.VMPropertysName.IsExpanded.ToString());
			}
		}

		public string VMTip
		{
			get
			{
				return "编辑墙柱";
			}
		}
		string _prefixName;
		/// <summary>
		/// 消息面板中 柱边信息UI
		/// </summary>
		[NonSerialized]
		bool _IsExpanded;

		#region INeedRebar
		/// <summary>
		/// These explicit members map onto the combiner. The original-input setter converts with
		/// "as", so a value of another type becomes null. RInput and ROutput cast directly and
		/// throw InvalidCastException instead.
		/// </summary>
		BaseInput INeedRebar.RInputOriginallyOld
		{
			get { return this._combiner.OriginallyOld; }
			set { this._combiner.OriginallyOld = value as STWallColumnRIn; }
		}

		BaseInput INeedRebar.RInputOriginally
		{
			get { return this.RebarInputOriginally; }
			// A value of the wrong type arrives as null and so takes the clearing branch of
			// RebarInputOriginally.
			set { this.RebarInputOriginally = value as STWallColumnRIn; }
		}

		BaseInput INeedRebar.RInput
		{
			get { return this.RebarInput; }
			set { this.RebarInput = (STWallColumnRIn)value; }
		}

		BaseOutput INeedRebar.ROutput
		{
			get { return this.RebarOutput; }
			set { this.RebarOutput = (STWallColumnROut)value; }
		}
		#endregion

		public override bool IsLocked
		{
			get
			{
				return base.IsLocked;
			}
			set
			{
				// Sets both read-only flags on every edge to the lock state. Unlocking therefore
				// also clears them on wall edges, and locking drops the cached outlines through
				// those flag setters.
				base.IsLocked = value;
				foreach (var edge in this.SectionEdges)
				{
					edge.IsLcReadOnly = edge.IsLengthReadOnly = value;
				}
			}
		}
		public bool IsValid
		{
			// Written by each edge's SetState, so it holds the result of whichever edge changed
			// last, not a check over all edges.
			get { return _isValid; }
			set { this._isValid = value; }
		}
		public STWallColumn()
		{
			this._combiner = new STOutputData<STWallColumnRIn, STWallColumnROut>(this);
		}
		/// <summary>
		/// The level of the document the column stands on (see STQueryHelper.LevelAt); null outside
		/// a document.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public STLevel Level
		{
			// Throws when ReferencedLine is null, since the Z of its start point is read before
			// the lookup.
			get { return STQueryHelper.LevelAt(this.Document, this.ReferencedLine.StartPoint.Z); }
		}
		/// <summary>
		/// The first edge whose GraphEdgeId is graphEdgeId; null when there is none.
		/// </summary>
		public STWallColumnEdge FirstEdgeByGraphEdgeId(int graphEdgeId)
		{
			// Also returns null when SectionEdges is null; if ids repeat, only the first match
			// counts.
			return this.SectionEdges?.FirstOrDefault(e => e.GraphEdgeId == graphEdgeId);
		}
		/// <summary>
		/// The edges that meet the edge of graphEdgeId at its two graph vertices: the one before it
		/// and the one after it in the edge order (the first and the last edge have one neighbour).
		/// </summary>
		public IEnumerable<STWallColumnEdge> FindGAssertAsPrevNext(int graphEdgeId)
		{
			var edge = this.FirstEdgeByGraphEdgeId(graphEdgeId);
			if (edge == null)
				yield break;
			// Neighbours are taken by list position. With edges [A, B, C], asking for B yields A
			// then C, and asking for A yields only B.
			int i = this.SectionEdges.IndexOf(edge);
			if (i > 0)
				yield return this.SectionEdges[i - 1];
			if (i < this.SectionEdges.Count - 1)
				yield return this.SectionEdges[i + 1];
		}
		[NonSerialized]
		List<GePoint3d[]> _contourOutlines;
		/// <summary>
		/// The outline of each edge in plan, a rectangle from its graph vertex along GraphDir, Length
		/// long and Thickness wide; built when first read after it was dropped (set to null).
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public List<GePoint3d[]> ContourOutlines
		{
			get
			{
				// Built only when the cache is null. Editing Length, Thickness, GraphDir or
				// GraphVertexPos does not drop it. Only the edge flag setters and a direct set to
				// null do, and with no edges the getter keeps returning null.
				if (this._contourOutlines == null && this.SectionEdges != null)
				{
					this._contourOutlines = new List<GePoint3d[]>();
					foreach (var edge in this.SectionEdges)
					{
						var along = edge.GraphDir.GetAsVector3d() * edge.Length;
						// The perpendicular of GraphDir in plan, turned counter-clockwise about Z
						// and scaled to half the thickness, centres the rectangle on the edge
						// axis. For example, GraphDir (1,0), Length 600 and Thickness 200 from
						// (0,0) give corners (0,-100), (600,-100), (600,100) and (0,100).
						var side = new GeVector3d(-edge.GraphDir.Y, edge.GraphDir.X, 0) * (edge.Thickness / 2);
						var p0 = edge.GraphVertexPos;
						this._contourOutlines.Add(new[] { p0 - side, p0 + along - side, p0 + along + side, p0 + side });
					}
				}
				return this._contourOutlines;
			}
			set { this._contourOutlines = value; }
		}
		/// <summary>
		/// 判断 各STWallColumnEdge.GraphEdgeId是否属于参数　graphEdgeId
		/// </summary>
		/// <param name="graphEdgeId"></param>
		/// <returns></returns>
		public bool ContainsEdge(int graphEdgeId)
		{
			return this.FirstEdgeByGraphEdgeId(graphEdgeId) != null;
		}

		bool GetValidEdge(IList<STWallColumnEdge> edges, STWallColumnEdge seg, int sid)
		{
			// Passes when seg sits at the middle index or next to it. With 6 edges the middle is
			// (6 >> 1) - 1 = 2, so indexes 1, 2 and 3 pass.
			var segIndex = edges.IndexOf(seg);

			int _1 = ((edges.Count >> 1) - 1);

			return _1 == segIndex
				|| Math.Abs(_1 - segIndex) == 1;
		}
		public double GetUc(string sid = null)
		{
			// Returns 0 when no wall matches sid or no project editor is open. Returns 100 when
			// nkind is missing, unparseable or not 3, or when ngrade is missing or unparseable.
			// Only past those checks is an axial ratio looked up.
			var wall = STQueryHelper.Instance.STWallBySID(sid);
			if (wall == null)
				return 0;
			var wallLevel = wall.Level;
			var editor = ProjectMonitor.CurrentPrjLinkEditor();
			if (editor == null)
				return 0;
			//创墙参数
			var d = editor._DrawningWallTypeSelecteControler.Parameters;
			var d2 = d.FirstOrDefault(p => p.Paramc.ObjName == enumStructArrtibute.nkind.ToString());
			int k = 0;
			if (d2 == null || !int.TryParse(d2.Value, out k))
				return 100;
			if (k != 3)
				return 100;
			d2 = d.FirstOrDefault(p => p.Paramc.ObjName == enumStructArrtibute.ngrade.ToString());
			if (d2 == null || !int.TryParse(d2.Value, out k))
				return 100;
			//取墙体的抗震等级
			var grade = STWallProerties.Instance.GetGrade(k);
			// An empty grade falls back to 一级, both here for the wall and below for the storey
			// grade.
			grade = string.IsNullOrEmpty(grade) ? "一级" : grade;
			//取墙柱所在层的抗震等级
			var seg = RENLATIA.SydeTro.DataS.STQueryHelper.Instance.SegmentsContainsLevel(this.Level);
			string g = null;
			// Only the first segment containing this column's level supplies the storey grade.
			if (seg.Count() > 0)
				g = seg.First().ParentModel.Grade;
			if (string.IsNullOrEmpty(g))
				g = "一级";

			// wall.Fc must be a ConcretePro; otherwise the cast yields null and reading STName
			// throws. The result chooses between the strengthened-zone and the regular-zone
			// two-leg ratio for the storey grade.
			var sw = RENLATIA.SydeTro.Wall.STWallProerties.Instance.配筋加强区入口轴压比(grade, g, (wall.Fc as RENLATIA.SydeTro.Rebar.ConcretePro).STName);
			if (sw)
			{
				return STColumnUt.配筋设计加强区两肢轴压比(g);
			}
			else
			{
				return STColumnUt.配筋设计常规区两肢轴压比(g);
			}
		}
		/// <summary>
		/// 构建墙柱归形运算上下文
		/// </summary>
		/// <returns></returns>
		public BaseContext CreateRebarContext()
		{
			return RENLATIA.SydeTro.Rebar.STWallColumnContext.BuildOneContext(this);
		}

		SectionBase INeedRebar.GetSection()
		{
			return Section;
		}

		void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
		{
		}
		string _CombinToInStorey;
		string _CombinToInRebarStorey;
		string ICombinCache.CombinToInStorey
		{
			get { return this._CombinToInStorey; }
			set { this._CombinToInStorey = value; }
		}
		string ICombinCache.CombinToInRebarStorey
		{
			get { return this._CombinToInRebarStorey; }
			set
			{
				this._CombinToInRebarStorey = value;
			}
		}
		SectionBase _section;
		public override SectionBase Section
		{
			// Backed by this class's own field, which INeedRebar.GetSection also returns.
			get { return _section; }
			set { _section = value; }
		}
		public override void Transform(GeVector3d offset)
		{
			// The base moves the column first; the new Lc values are then computed from the moved
			// column. They are written back by index, so the returned list needs at least
			// EdgeCount entries in SectionEdges order, or indexing throws.
			base.Transform(offset);
			var t_lcs = STColumnEdgeArrangeHelper.TransferLcValue(this);
			for (int i = 0; i < this.EdgeCount; i++)
			{
				var e = this.SectionEdges[i];
				e.Lc = t_lcs[i];
			}
		}
	}
	/// <summary>
	/// 墙内图模型使用的柱边
	/// </summary>
	[Serializable]
	public class STWallColumnEdge : NotifyPropertyChangedBase
	{
		int _gEdgeID;
		int _bpt;
		string _wallID;
		double _thickness;
		double _alongSpace;
		double _hw;
		double _len;
		double _lenMin;
		double _lenMax;
		double _lc;
		bool _lcIs2bf;
		double _lc_offset;
		bool _lcReadOnly;
		bool _lenReadOnly;
		bool _isWallEdge;
		/// <summary>
		/// Not serialized, so a deserialized edge has no owner until one is assigned; the
		/// owner-dependent setters then skip their work.
		/// </summary>
		[NonSerialized]
		STWallColumn _Owner;
		/// <summary>
		/// 墙（柱）图模型中的归形 相关数据
		/// </summary>
		int _gVertexID;
		int _gVertexEdgeCount;
		double _goffset;
		GePoint3d _gVertexPos;
		GeDirection3d _graphDir;
		public int GraphEdgeId
		{
			get { return _gEdgeID; }
			set { _gEdgeID = value; }
		}
		public int GraphVertexId
		{
			get { return this._gVertexID; }
			set { this._gVertexID = value; }
		}
		public int GraphVertexEdgeCount
		{
			get { return this._gVertexEdgeCount; }
			set { this._gVertexEdgeCount = value; }
		}
		public double GraphFlowLength
		{
			get
			{
				//获取顶点的状态
				var gasserts = this.Owner.FindGAssertAsPrevNext(this.GraphEdgeId);
				// Needs Owner set, or reading this throws. Returns 0 when the edge before or after
				// this one in the owner's list is asserted; for example, an edge next to a wall
				// edge reports 0. Otherwise it returns Length.
				if (gasserts.Any(g => g.IsAssert()))
				{
					return 0;
				}
				return this.Length;
			}
		}
		public double GraphFlowLc
		{
			get
			{
				//获取顶点的状态
				var gasserts = this.Owner.FindGAssertAsPrevNext(this.GraphEdgeId);
				// Uses the same neighbour test as GraphFlowLength but returns Lc; it also needs
				// Owner.
				if (gasserts.Any(g => g.IsAssert()))
				{
					return 0;
				}
				return this.Lc;
			}
		}
		public double GraphOffset
		{
			get
			{
				return this._goffset;
			}
			set
			{
				this._goffset = value;
			}
		}
		public GePoint3d GraphVertexPos
		{
			get
			{
				return this._gVertexPos;
			}
			set
			{
				this._gVertexPos = value;
			}
		}
		/// <summary>
		/// 沿软件 从 编号 较小 到  较大Segment的 方向
		/// </summary>
		public GeDirection3d GraphDir
		{
			get
			{
				return this._graphDir;
			}
			set
			{
				this._graphDir = value;
			}
		}
		public int Bpt
		{
			get { return _bpt; }
			set { this._bpt = value; }
		}
		public string WallSID
		{
			get
			{
				return this._wallID;
			}
			set
			{
				this._wallID = value;
			}
		}

		public double Thickness
		{
			get { return _thickness; }
			set { this._thickness = value; }
		}


		public double AlongSpace
		{
			get { return this._alongSpace; }
			set { this._alongSpace = value; }
		}
		public double Hw
		{
			get { return _hw; }
			set { this._hw = value; }
		}
		public double Length
		{
			get { return this._len; }
			set { this._len = value; }
		}
		public double LengthMin
		{
			get { return this._lenMin; }
			set { this._lenMin = value; }
		}
		public double LengthMax
		{
			get { return this._lenMax; }
			set { this._lenMax = value; }
		}
		public bool LengthCanLonger
		{
			get
			{
				// True only when LengthMax exceeds Length by 0.1 or more. For example, Length 600
				// with LengthMax 600.05 gives false, and with 600.1 gives true.
				return this.LengthMax > this.Length &&
					!(Math.Abs(this.LengthMax - this.Length) < 0.1);
			}
		}
		public double Lc
		{
			get { return this._lc; }
			set { this._lc = value; }
		}
		public bool LcIs2bf
		{
			get { return this._lcIs2bf; }
			set { this._lcIs2bf = value; }
		}
		[XmlIgnore]
		[SoapIgnore]
		public double VMLength
		{
			get
			{
				return this.Length;
			}
			set
			{
				this.Length = value;
				// Unlike Length, this setter reruns SetState, which overwrites the owner's IsValid
				// with this edge's result, and then notifies. The cached outlines are not dropped.
				this.SetState();
				this.NotifyPropertyChanged(STColumnC.VMPropertysName.VMLength.ToString());
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		public double VMLc
		{
			get
			{
				return this.Lc;
			}
			set
			{
				this.Lc = value;
				this.SetState();
				this.NotifyPropertyChanged(STColumnC.VMPropertysName.VMLc.ToString());
			}
		}
		public bool IsLcReadOnly
		{

			get { return this._lcReadOnly; }
			set
			{
				this._lcReadOnly = value;
				// Making the edge read-only drops the owner's cached contour outlines so they are
				// rebuilt; an edge without an owner has none to drop.
				if (this._lcReadOnly && this.Owner != null)
				{
					this.Owner.ContourOutlines = null;
				}
			}

		}
		public bool IsLengthReadOnly
		{
			get { return this._lenReadOnly; }
			set
			{
				this._lenReadOnly = value;
				// Clearing the flag leaves the owner's cached outlines in place; only setting it
				// drops them.
				if (this._lenReadOnly && this.Owner != null)
				{
					this.Owner.ContourOutlines = null;
				}
			}

		}
		public bool IsWallEdge
		{
			get
			{
				return this._isWallEdge;
			}
			set
			{
				this._isWallEdge = value;
				// A wall edge gets both read-only flags, which makes IsAssert true and drops the
				// outlines through those setters. Turning the flag off does not reset the
				// read-only flags, so the edge stays asserted; it only drops the outlines
				// directly.
				if (this._isWallEdge)
				{
					this.IsLengthReadOnly =
					this.IsLcReadOnly = true;
				}
				else if (this.Owner != null)
				{
					this.Owner.ContourOutlines = null;
				}
				// Runs in both branches, after the flags are updated.
				this.SetState();
			}
		}

		public bool IsWallEdgeAndValid
		{
			get
			{
				return this.IsWallEdge && this.IsValid;
			}
		}
		public bool IsValid
		{
			// No tolerance is applied, unlike LengthCanLonger: with LengthMin 300, Length 300 is
			// valid and 299.9 is not.
			get { return this.Length >= this.LengthMin; }
		}
		/// <summary>
		/// 归属墙体的墙柱，
		/// 也能描述墙体上的墙柱的某个边。
		/// 这两种情况：
		/// 1、墙上墙柱的柱边信息维护在STWallColumnEdge中，墙柱不存在 
		/// 2、分割后的墙柱新结果
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public STWallColumn Owner
		{
			get { return _Owner; }
			internal set
			{
				this._Owner = value;
			}
		}
		OHoop _hoop;
		public OHoop Hoop
		{
			get { return this._hoop; }
			set { this._hoop = value; }
		}
		/// <summary>
		/// The edge is fixed (asserted): both its length and its Lc are read-only, as on a wall
		/// edge or a locked column.
		/// </summary>
		public bool IsAssert()
		{
			return this.IsLengthReadOnly && this.IsLcReadOnly;
		}
		private void SetState()
		{
			// Each call replaces the owner's IsValid with this edge's value, so with several edges
			// the owner reflects whichever edge changed last.
			if (this.Owner == null)
				return;
			this.Owner.IsValid = this.IsWallEdgeAndValid;
		}

		public STWallColumnEdge()
		{

		}
	}
	/// <summary>
	/// 柱箍筋模型
	/// </summary>
	[Serializable]
	public sealed class STWallColumnHoop : SynchronizeObject
	{
		/// <summary>
		/// Raised with a name from STColumnC.VMPropertysName. Count, GraphEdgeId and WallSID change
		/// without raising it.
		/// </summary>
		public event Action<STWallColumnHoop, string> VMPropertyChanged;

		int _space, _spaceCompact, _diameter, _legcount;
		double _lengthMain, _lengthOther;
		Level _rlevel;


		int _graphEdgeId;
		string _wallSID;

		public int Diameter
		{
			get { return _diameter; }
			set { this._diameter = value; this.NotifyPropertyChanged(STColumnC.VMPropertysName.Diameter.ToString()); }
		}

		public int Space
		{
			get { return _space; }
			set { this._space = value; this.NotifyPropertyChanged(STColumnC.VMPropertysName.Space.ToString()); }
		}

		public int SpaceCompact
		{
			get { return _spaceCompact; }
			set { this._spaceCompact = value; this.NotifyPropertyChanged(STColumnC.VMPropertysName.SpaceCompact.ToString()); }
		}

		public int Count
		{
			get { return this._legcount; }
			set { this._legcount = value; }
		}

		public double LengthMain
		{
			get { return _lengthMain; }
			set { this._lengthMain = value; this.NotifyPropertyChanged(STColumnC.VMPropertysName.LengthMain.ToString()); }
		}

		public double LengthOther
		{
			get { return _lengthOther; }
			set { this._lengthOther = value; this.NotifyPropertyChanged(STColumnC.VMPropertysName.LengthOther.ToString()); }
		}

		public Level Level
		{
			get { return _rlevel; }
			set { this._rlevel = value; this.NotifyPropertyChanged(STColumnC.VMPropertysName.Level.ToString()); }
		}

		public int GraphEdgeId
		{
			get { return _graphEdgeId; }
			set { _graphEdgeId = value; }
		}
		public string WallSID
		{
			get { return this._wallSID; }
			set { this._wallSID = value; }
		}
		[XmlIgnore]
		[SoapIgnore]
		public Level VMLevel
		{
			get
			{
				return this.Level;
			}
			set
			{
				this.Level = value;
				this.NotifyPropertyChanged(STColumnC.VMPropertysName.Level.ToString());
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		public int VMDiameter
		{
			get
			{
				return this.Diameter;
			}
			set
			{
				this.Diameter = value;
				this.NotifyPropertyChanged(STColumnC.VMPropertysName.VMDiameter.ToString());
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		public int VMSpace
		{
			get
			{
				return this.Space;
			}
			set
			{
				this.Space = value;
				this.NotifyPropertyChanged(STColumnC.VMPropertysName.VMSpace.ToString());
			}
		}

		void NotifyPropertyChanged(string propertyName)
		{
			// Does nothing when no handler is attached.
			if (this.VMPropertyChanged != null)
				this.VMPropertyChanged(this, propertyName);
		}
		/// <summary>
		/// 获得箍筋自身长度
		/// </summary>
		/// <param name="lengthIncludeOther"></param>
		/// <returns></returns>
		public double GetV(bool lengthIncludeOther = true)
		{
			// Computes (LengthMain + LengthOther) × 2 − 50 and multiplies it by Count − 1. For
			// example, lengths 400 and 200 with Count 3 give (1200 − 50) × 2 = 2300. Count 1 gives
			// 0, and Count 0 gives a negative value.
			double count = this.Count;
			double v = (this.LengthMain + this.LengthOther) * 2 - 50;
			return v * (count - 1);
		}
		public override string ToString()
		{
			// For example, Count 4, Diameter 10, Space 100 and lengths 400 and 200 give
			// "N4D10@100/400_200".
			return
				string.Concat("N", this.Count, "D", this.Diameter, "@", this.Space, "/", this.LengthMain, "_", this.LengthOther);
		}
		public STWallColumnHoop()
		{

		}
	}
}
