/*
 * Holds the data for a rectangular brace segment in three classes. STBraceCRect keeps its current,
 * original and previous rebar inputs and its rebar output in one STOutputData combiner, and
 * exposes them twice: as typed properties and as explicit INeedRebar members that cast to and from
 * the base types. STBraceCRectRIn stores hoop side lengths, a corner value and Uc, reports each
 * change through InvokeValueChanged, and can be set by key through SetValue. STBraceCRectROut
 * stores the corner bars, the horizontal and vertical bar layers and two hoops. Its getters create
 * defaults on first read from the owning brace's FcCalced and dimensions, and it derives areas,
 * display text, hoop spacing, copies and a key from the stored values.
 */
namespace RENLATIA.SydeTro.Brace.Rect
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Linq;
	using System.Xml.Serialization;
	using RENLATIA.SydeTro.Brace;
	using RENLATIA.SydeTro.Framework;
	using RENLATIA.SydeTro.Rebar;
	using RENLATIA.SydeTro.Rebar.Outline;
	using RENLATIA.SydeTro.Section;
	using RENLATIA.SydeTro.Specialized;

	/// <summary>
	/// 内支撑 - 矩型对撑配筋
	/// </summary>
	[Serializable]
	public sealed class STBraceCRect : STBrace, ISegmentNeedRebar, ISTSegment
	{
		#region Private Fields

		/// <summary>
		/// Backing field for BPT; writes through the property raise AutoSyncModified.
		/// </summary>
		private int _bpt;
		private bool _isLocked;
		/// <summary>
		/// Every Rebar* property reads and writes through this combiner, so it must exist before
		/// any of them is used; the constructor creates it.
		/// </summary>
		private STOutputData<STBraceCRectRIn, STBraceCRectROut> _combiner;

		#endregion

		#region Public Properties

		/// <summary>
		/// 批量出图后锁定结果.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public bool IsLocked
		{
			get { return this._isLocked; }
			set
			{
				// The value is stored before the notification so handlers read the new state.
				this._isLocked = value;
				this.InvokePropertyChanged(PropertyNotification.ConstrainModified);
			}
		}

		/// <summary>
		///  <para> Show : BasicPropertyTable</para>
		/// </summary>
		public int BPT
		{
			get { return this._bpt; }
			set
			{
				this._bpt = value;
				this.InvokePropertyChanged(PropertyNotification.AutoSyncModified);
			}
		}

        /// <summary>
        /// 2012.5.4批量配筋构件修改
        /// </summary>
        [XmlIgnore]
        public STBraceCRectRIn RebarInput
        {
            get { return this._combiner.RebarInput; }
            set
            {
                // Unlike the setters of the original, previous and output values, this one also
                // raises AutoSyncModified.
                this._combiner.RebarInput = value;
                this.InvokePropertyChanged(PropertyNotification.AutoSyncModified);
            }
        }

        /// <summary>
        /// 原始输入，通常是钢筋计算前的自创状态
        /// </summary>
        public STBraceCRectRIn RebarInputOriginally
		{
			get { return this._combiner.RebarInputOriginally; }
			set { this._combiner.RebarInputOriginally = value; }
		}

        /// <summary>
        /// 上一步的输入
        /// </summary>
        public STBraceCRectRIn RebarInputOriginallyOld
		{
			get { return this._combiner.RebarInputOriginallyOld; }
			set { this._combiner.RebarInputOriginallyOld = value; }
		}

        /// <summary>
        /// 2012.5.4批量配筋构件修改
        /// </summary>
        public STBraceCRectROut RebarOutput
		{
			get { return this._combiner.RebarOutput; }
			set { this._combiner.RebarOutput = value; }
		}

		public AccurateCollection RAccurate { get; set; }
		
		/// <summary>
		/// [L5-T30-100/150.0|nL3-T30-100/150.0|sL9-T30-100/150.0] - [L9-T30-100/150.0|nL3-T30-100/150.0|dL9-T30-100/150.0] / ｛L7-T30-100/150.0|nL3-T30-100/150.0|sd5-T30-100/150.0｝
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseInput INeedRebar.RInput
		{
			get { return this.RebarInput; }
			// A BaseInput of another concrete type throws InvalidCastException here, while null
			// passes the cast unchanged.
			set { this.RebarInput = (STBraceCRectRIn)value; }
		}

		/// <summary>
		/// 初始输入
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseInput INeedRebar.RInputOriginally
		{
			get { return this.RebarInputOriginally; }
			set { this.RebarInputOriginally = (STBraceCRectRIn)value; }
		}

		/// <summary>
		/// 上一步的输入
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseInput INeedRebar.RInputOriginallyOld
		{
			get { return this.RebarInputOriginallyOld; }
			set { this.RebarInputOriginallyOld = (STBraceCRectRIn)value; }
		}

		/// <summary>
		/// [L5-T30-100/150.0|nL3-T30-100/150.0|sL9-T30-100/150.0] - [L9-T30-100/150.0|nL3-T30-100/150.0|dL9-T30-100/150.0] / ｛L7-T30-100/150.0|nL3-T30-100/150.0|sd5-T30-100/150.0｝
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseOutput INeedRebar.ROutput
		{
			get { return this.RebarOutput; }
			set { this.RebarOutput = (STBraceCRectROut)value; }
		}

		#endregion

		/// <summary>
		///  2011.4.27构造函数
		/// </summary>
		public STBraceCRect()
		{
			// The context factory is handed over as a delegate bound to the explicit interface
			// method rather than called here.
			this._combiner = new STOutputData<STBraceCRectRIn, STBraceCRectROut>(
				((INeedRebar)this).CreateRebarContext);
		}

		/// <summary>
		/// 4.27创建配筋上下文（默认返回细部配筋上下文）
		/// </summary>
		BaseContext INeedRebar.CreateRebarContext() { return DetailRebarContext.CreateInstanceForBrace(this); }

		/// <summary>
		/// 4.27 获取截面对象
		/// </summary>
		SectionBase INeedRebar.GetSection()
		{
			// The int casts truncate toward zero, so a width of 799.9 becomes 799 before the
			// rectangle section is built.
			var dx = (int)this.Width;
			var dy = (int)this.Height;
			return SectionRectangle.CreateInstanceNs(dx, dy);
		}

		/// <summary>
		///  8.7基类
		/// </summary>
		void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
		{
			// Routes the explicit interface call to the class's own InvokePropertyChanged.
			this.InvokePropertyChanged(property);
		}
	}

	/// <summary>
	/// Rebar input for the rectangular brace: hoop side lengths, a corner value, Uc and the hoop
	/// values, with text forms for editing.
	/// </summary>
	[Serializable]
	public class STBraceCRectRIn : BraceRInput
	{
		#region Private Fields

		private double _topAndBottom;
		private double _leftAndRight;
		private double _corner;
		/// <summary>
		/// Backing field for Uc, not for a property named after it.
		/// </summary>
		private double _nfc;

		#endregion

		#region Public Properties

		/// <summary>
		///  箍筋角度 - Hoop半圆弧半径值.
		/// </summary>
		public double Corner
		{
			get { return this._corner; }
			set
			{
				this._corner = value;
				// InvokeValueChanged receives a display label, not the key that SetValue matches,
				// together with the new value.
				this.InvokeValueChanged("角隅箍竖向(边长)", value);
			}
		}

		/// <summary>
		/// Hoop横向初始值(边长)
		/// </summary>
		public double TopAndBottom
		{
			get { return this._topAndBottom; }
			set
			{
				this._topAndBottom = value;
				this.InvokeValueChanged("Hoop水平 (边长)", value);
			}
		}

		/// <summary>
		///  Hoop竖向初始值(边长)
		/// </summary>
		public double LeftAndRight
		{
			get { return this._leftAndRight; }
			set
			{
				this._leftAndRight = value;
				this.InvokeValueChanged("Hoop竖向(边长)", value);
			}
		}


		/// <summary>
		/// 软土地区特征值
		/// </summary>
		public double Uc
		{
			get { return this._nfc; }
			set
			{
				this._nfc = value;
				this.InvokeValueChanged("uc", value);
			}
		}

		/// <summary>
		///  Hoop搭接方式 ERect.
		/// </summary>
		public double HoopHorizontal { get; set; }

		/// <summary>
		///  Hoop搭接方式 ERect.
		/// </summary>
		public double HoopVertical { get; set; }

		/// <summary>
		///  客户端解出的密缩水平值 - 仅供客户端绘制图像使用.
		/// </summary>
		public double HoopHorizontalCompact { get; set; }

		/// <summary>
		///  客户端解出的密缩竖向值 - 仅供客户端绘制图像使用.
		/// </summary>
		public double HoopVerticalCompact { get; set; }

		/// <summary>
		///  Hoop文本写入被分解为文本和输入值.
		/// </summary>
		[XmlIgnore]
		public string SHoopH
		{
			// F1 writes one decimal place, so 150 is shown as "150.0", with the current culture's
			// separator.
			get { return string.Format(@"{0:F1}", this.HoopHorizontal); }
			// The text is split on commas, and the parts fill HoopHorizontal and then
			// TopAndBottom.
			set { value.FromStringMultiple(',', null, x => this.HoopHorizontal = Convert.ToDouble(x), x => this.TopAndBottom = Convert.ToDouble(x)); }
		}

		/// <summary>
		///  箍筋角度 - Hoop半圆弧半径值.
		/// </summary>
		[XmlIgnore]
		public string SHoopB
		{
			get { return this.HoopVertical.ToString("F1"); }
			set { this.HoopVertical = Convert.ToDouble(value); }
		}

		#endregion

		/// <summary>
		///  2012.3.29
		/// </summary>
		public override string ToString()
		{
			// The two side lengths are written next to each other with no separator, and the
			// stirrup text comes from HoopHorizontal with HoopVertical truncated to int.
			return string.Format(
				@"{0}x{1} 箍筋{2}{3} ({4}mm; ucn;{5}{6})",
				this.SectionB.RoundAwayFromZero(),
				this.SectionH.RoundAwayFromZero(),
				this.TopAndBottom.RoundAwayFromZero(),
				this.LeftAndRight.RoundAwayFromZero(),
				this.Corner.RoundAwayFromZero(),
				this.Uc.RoundAwayFromZero(),
				this.HoopHorizontal.ToStirrup((int)this.HoopVertical));
		}

		/// <summary>
		/// 输入值变更传播
		/// </summary>
		/// <param name="property"></param>
		/// <param name="value"></param>
		public override void SetValue(string property, object value)
		{
			// Keys that match no case are ignored without error, and the matching is exact and
			// case-sensitive.
			switch (property)
			{
				case "角落":
					this.Corner = Convert.ToDouble(value);
					break;
				// The horizontal and vertical keys each write the same number to both the side
				// length and the matching hoop value, converting it twice.
				case "Hoop水平":
					this.TopAndBottom = Convert.ToDouble(value);
					this.HoopHorizontal = Convert.ToDouble(value);
					break;
				case "Hoop竖向":
					this.LeftAndRight = Convert.ToDouble(value);
					this.HoopVertical = Convert.ToDouble(value);
					break;
				// The "Nfc" key sets Uc.
				case "Nfc":
					this.Uc = Convert.ToDouble(value);
					break;
			}
		}
		/// <summary>
		/// A public parameterless constructor lets XmlSerializer create the object.
		/// </summary>
		public STBraceCRectRIn() { }
	}

	/// <summary>
	/// 矩型对撑钢筋输出对象
	/// </summary>
	[Serializable]
	public class STBraceCRectROut : BaseOutput
	{
		/// <summary>
		/// 所属支撑
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public STBraceCRect Parent { get { return Owner as STBraceCRect; } }

		/// <summary>
		/// 结果标识、是否已修正及修正说明
		/// </summary>
		public string Guid { get; set; }
		public bool IsFix { get; set; }
		public string FixMessage { get; set; }

		#region Private Fields


		/// <summary>
		/// Only _olongConer has no lazy default; the other four are filled by their getters on
		/// first read when Parent is set.
		/// </summary>
		private OLongitudinal _olongConer;
		private OLayerCollection _olongH;
		private OLayerCollection _olongB;
		private OHoop _hoopH;
		private OHoop _hoopB;

		#endregion

		#region Public Properties

		/// <summary>
		/// 配筋计数器是否为空
		/// </summary>
		/// <remarks>仅用于比较以跳过检查</remarks>
		public override bool IsEmpty
		{
			get
			{
				// This counts as empty only when every longitudinal set is absent or zero; hoops are
				// not checked.
				return (this._olongConer == null || this._olongConer.Zero)
					   && (this._olongH == null || this._olongH.Zero)
					   && (this._olongB == null || this._olongB.Zero);
			}
		}

		/// <summary>
		/// 角隅筋
		/// </summary>
		public OLongitudinal OLongConer
		{
			get { return this._olongConer; }
			set
			{
				this._olongConer = value;
				this.NotifyPropertyChanged("OLongConer");
			}
		}

		/// <summary>
		/// String value of OLongConer. Displayed in BasicPropertyTable.DesignAssistant.
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public string OLongConerString
		{
			// A null value gives an empty string, and the setter parses the text and assigns
			// through OLongConer, so the change notification is raised.
			get { return _olongConer == null ? string.Empty : _olongConer.ToString(); }
			set { this.OLongConer = OLongitudinal.Parse(value); }
		}

		/// <summary>
		/// 角筋配筋面积属性值
		/// </summary>
		public double OLongConerArea
		{
			get
			{
				if (this._olongConer == null)
					return 0;
				///get area from OLongitudinal struct
				return this._olongConer.Area;
			}
		}

		/// <summary>
		/// 水平默认筋
		/// </summary>
		public OLayerCollection OLongH
		{
			get
			{
				// A default is made only when nothing is stored and Parent is set; Parent is Owner
				// cast with as, so it is null for any other owner type. An FcCalced of 19.1 gives
				// "2-L16_4" and 23.1 gives "2-L20_4". The default is kept in the field without
				// raising NotifyPropertyChanged.
				if (this._olongH == null && this.Parent != null)
				{
					var fc = this.Parent.FcCalced;
					if (fc <= 19.1D)
					{
						this._olongH = new OLayerCollection(2, "2-L16_4");
					}
					else
						this._olongH = new OLayerCollection(2, "2-L20_4");
				}
				return this._olongH;
			}
			set
			{
				this._olongH = value;
				this.NotifyPropertyChanged("OLongH");
			}
		}

		/// <summary>
		/// 水平筋文本属性
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public string OLongHString
		{
			// Reads the field, not OLongH, so an unset value gives an empty string instead of
			// creating the default.
			get { return this._olongH == null ? string.Empty : this._olongH.ToString(); }
			set { this.OLongH = OLayerCollection.Parse(value); }
		}

		public string OLongHStringFull
		{
			get
			{
				// The "+" is always written, so with no corner count and no layers the result is
				// "+"; a corner Number of 4 with layer text X gives "4+X".
				var f = string.Empty;
				if (this._olongConer != null && this._olongConer.Number > 0.0D)
					f = this._olongConer.Number.ToString("0");
				var s = string.Empty;
				if (this._olongH != null && this._olongH.Count > 0)
					s = this._olongH.ToString();
				return f + "+" + s;
			}
		}

		/// <summary>
		/// 水平筋配筋面积
		/// </summary>
		public double OLongHArea
		{
			get
			{
				// Reads the field directly, so this stays 0 until OLongH is read or set, even
				// where a default would be created.
				if (this._olongH == null)
					return 0;
				return this._olongH.Area;
			}
		}

		/// <summary>
		/// 竖向默认筋
		/// </summary>
		public OLayerCollection OLongB
		{
			get
			{
				// Same default rule as OLongH: an FcCalced at or below 19.1 gives "2-L18_5", and
				// anything higher gives "2-L25_5".
				if (this._olongB == null && this.Parent != null)
				{
					var fc = this.Parent.FcCalced;
					if (fc <= 19.1D)
						this._olongB = new OLayerCollection(2, "2-L18_5");
					else
						this._olongB = new OLayerCollection(2, "2-L25_5");
				}
				return this._olongB;
			}
			set
			{
				this._olongB = value;
				this.NotifyPropertyChanged("OLongB");
			}
		}

		/// <summary>
		/// 竖向筋配筋文本属性
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public string OLongBString
		{
			get { return this._olongB == null ? string.Empty : this._olongB.ToString(); }
			set { this.OLongB = OLayerCollection.Parse(value); }
		}

		/// <summary>
		/// i.e. 2-Lφx8/6|2-10φ24 for HangBuffer
		/// </summary>
		public string OLongBStringFull
		{
			get
			{
				var f = string.Empty;
				if (this._olongConer != null && this._olongConer.Number > 0.0D)
					f = this._olongConer.Number.ToString("0");
				var s = string.Empty;
				if (this._olongB != null && this._olongB.Count > 0)
					s = this._olongB.ToString();
				return f + "+" + s;
			}
		}

		/// <summary>
		/// 竖向筋面积属性
		/// </summary>
		public double OLongBArea
		{
			get
			{
				if (this._olongB == null)
					return 0;
				return this._olongB.Area;
			}
		}

		/// <summary>
		/// 箍筋内部半径(mm)
		/// </summary>
		public double OLongR
		{
			get
			{
				// Falls back to 25 when no horizontal hoop is stored; it reads the field, so it
				// does not trigger the lazy default.
				if (this._hoopH == null)
					return 25;
				return this._hoopH.R;
			}
		}

		/// <summary>
		/// 配筋面积计算
		/// </summary>
		public double OLongAreaAll { get { return this.OLongHArea + this.OLongBArea + this.OLongConerArea; } }

		/// <summary>
		/// Hoop水平属性
		/// </summary>
		public OHoop HoopH
		{
			get
			{
				// The default hoop takes the smaller of the two GetNsS1 results from the truncated
				// width and height, scales it by 0.8 and rounds it with RoundAsInt(5) to get hs.
				// hn comes from hs/10 rounded the same way. hr is 25 when hn is 6 or less,
				// otherwise hn*5+5, so an hn of 8 gives 45.
				if (this._hoopH == null && this.Parent != null)
				{
					/// 封装函数，取出避免运算过快溢出
					var dx = (int)this.Parent.Width;
					var dy = (int)this.Parent.Height;
					/// 临时合理赋值，取出避免运算过快溢出
					var hs = (Math.Min(dx.GetNsS1(), dy.GetNsS1()) * 0.8D).RoundAsInt(5);
					var hn = (hs / 10D).RoundAsInt(5);
					var hr = hn <= 6 ? 25 : hn * 5 + 5;
					this._hoopH = new OHoop(hn, hr, hs);
				}
				return this._hoopH;
			}
			set { this._hoopH = value; }
		}

		/// <summary>
		/// 箍筋文本属性
		/// </summary>
		[XmlIgnore, SoapIgnore]
		public string HoopHString
		{
			// Goes through HoopH, so reading the text can create the default hoop; the null check
			// only applies when Parent is null.
			get { return this.HoopH == null ? string.Empty : this.HoopH.ToString(); }
			set { this.HoopH = OHoop.Parse(value); }
		}

		/// <summary>
		/// 面积属性
		/// </summary>
		public double HoopHArea
		{
			get
			{
				if (this._hoopH == null)
					return 0;
				return this._hoopH.Area;
			}
		}

		/// <summary>
		/// 面积属性
		/// </summary>
		public double HoopBArea
		{
			get
			{
				if (this._hoopB == null)
					return 0;
				return this._hoopB.Area;
			}
		}

		/// <summary>
		/// 箍筋内部半径(mm)
		/// </summary>
		public double HoopR
		{
			get
			{
				if (this._hoopH == null)
					return 25;
				return this._hoopH.R;
			}
		}

		/// <summary>
		/// 箍筋内部半径(mm)
		/// </summary>
		public double HoopRCompact
		{
			get
			{
				if (this._hoopH == null)
					return 25;
				// The compact radius is the stored radius plus 18, with 25 as the fallback when no
				// hoop is stored.
				return this._hoopH.R + 18;
			}
		}

		/// <summary>
		/// Hoop竖向属性, @2011.5.6
		/// </summary>
		public OHoop HoopB
		{
			get
			{
				if (this._hoopB == null && this.Parent != null)
				{
					/// 封装函数，取出避免运算过快溢出
					var dx = (int)this.Parent.Width;
					var dy = (int)this.Parent.Height;
					/// 临时合理赋值，取出避免运算过快溢出
					var hs = (Math.Min(dx.GetNsS1(), dy.GetNsS1()) * 0.8D).RoundAsInt(5);
					var hn = (hs / 10D).RoundAsInt(5);
					var hr = hn <= 6 ? 25 : hn * 5 + 5;
					// HoopB uses the same derivation as HoopH, so both defaults start equal for
					// the same brace.
					this._hoopB = new OHoop(hn, hr, hs);
				}
				return this._hoopB;
			}
			set { this._hoopB = value; }
		}

		/// <summary>
		/// 文本属性
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public string HoopBString
		{
			get { return this.HoopB == null ? string.Empty : this.HoopB.ToString(); }
			set { this.HoopB = OHoop.Parse(value); }
		}

		#endregion

		/// <summary>
		/// 获取纵筋集合
		/// </summary>
		/// <returns></returns>
		public OLongitudinalCollection GetOLongitudinals()
		{
			// The collection is built from the fields in this order: corner, horizontal, vertical.
			// Unset parts are skipped and no defaults are created. PPTDirection is set on the
			// stored objects themselves (1 for the corner, 0 for both layer sets), so calling this
			// changes their state.
			var ocltds = new OLongitudinalCollection();
			/// OLongCollection: 纵筋集合对象, 不能直接添加角筋, 必须给出方向, 放到一个集合中
			if (this._olongConer != null)
			{
				this._olongConer.PPTDirection = 1;
				ocltds.Add(this._olongConer);
			}
			if (this._olongH != null)
			{
				this._olongH.PPTDirection = 0;
				ocltds.AddRange(this._olongH);
			}
			if (this._olongB != null)
			{
				this._olongB.PPTDirection = 0;
				ocltds.AddRange(this._olongB);
			}
			return ocltds;
		}

		/// <summary>
		/// 获取最小箍筋内间距值
		/// </summary>
		/// <param name="spaceCompact"></param>
		/// <param name="space"></param>
		public override void GetHoopSpace(out int spaceCompact, out int space)
		{
			// HoopH and HoopB are read through their getters, which may create defaults; if either
			// is still null, this throws NullReferenceException.
			switch (this.HoopH.Space)
			{
				// Three fixed spacings map to half their value. Any other spacing uses
				// SpaceCompacted divided by 25, rounded and multiplied by 25, so 112 gives 4.48,
				// then 4, then 100.
				case 2000:
					spaceCompact = 1000;
					break;
				case 2200:
					spaceCompact = 1100;
					break;
				case 2400:
					spaceCompact = 1200;
					break;
				default:
					var n = (this.HoopH.SpaceCompacted / 25D).RoundAwayFromZero();
					spaceCompact = 25 * n;
					break;
			}
			// The returned space is the smaller of the horizontal and vertical hoop spacings.
			space = Math.Min(this.HoopH.Space, this.HoopB.Space);
		}

		/// <summary>
		/// Plain old style value copy.
		/// </summary>
		public override void CopyFrom(BaseOutput obj)
		{
			// The cast throws for another output type. The source is read through its getters, so
			// if its Parent is set its lazy defaults are created and copied instead of nulls. Each
			// part is cloned so later edits do not reach the source.
			var rbt = (STBraceCRectROut)obj;
			this.Guid = rbt.Guid;
			this.IsFix = rbt.IsFix;
			this.FixMessage = rbt.FixMessage;
			this.OLongConer = rbt.OLongConer == null ? null : rbt.OLongConer.Clone();
			this.OLongH = rbt.OLongH == null ? null : rbt.OLongH.Clone();
			this.OLongB = rbt.OLongB == null ? null : rbt.OLongB.Clone();
			this.HoopH = rbt.HoopH == null ? null : rbt.HoopH.Clone();
			this.HoopB = rbt.HoopB == null ? null : rbt.HoopB.Clone();
		}

		/// <summary>
		/// 废弃
		/// </summary>
		/// <returns></returns>
		public override string CreateKey()
		{
			// Reads through the getters, so defaults may be created. Corner bars, horizontal
			// layers and vertical layers are separated with "|", then "#" leads into the two
			// hoops, each prefixed with '*' when FillingCategory74 is set and '#' otherwise.
			var sb = new StringBuilder();
			if (this.OLongConer != null && this.OLongConer.Number > 0)
				sb.Append(this.OLongConer);
			sb.AppendSplitter("|");
			if (this.OLongH != null && this.OLongH.Count > 0)
				foreach (var one in this.OLongH)
					sb.AppendSplitter("|").Append(one.ToString());
			sb.AppendSplitter("|");
			if (this.OLongB != null && this.OLongB.Count > 0)
				foreach (var one in this.OLongB)
					sb.AppendSplitter("|").Append(one.ToString());
			sb.AppendSplitter("#");
			if (this.HoopH != null && this.HoopH.Number > 0)
				sb.Append(this.HoopH.FillingCategory74 ? '*' : '#').Append(this.HoopH.ToString());
			sb.AppendSplitter("|");
			if (this.HoopB != null && this.HoopB.Number > 0)
				sb.Append(this.HoopB.FillingCategory74 ? '*' : '#').Append(this.HoopB.ToString());
			return sb.ToString();
		}

		/// <summary>
		/// A public parameterless constructor lets XmlSerializer create the object; Owner, and so
		/// Parent, is unset until assigned.
		/// </summary>
		public STBraceCRectROut() { }
	}
}
