namespace RENLATIA.SydeTro.Brace.Cross
{
	using System;
	using System.Xml.Serialization;
	using RENLATIA.SydeTro.Framework;
	using RENLATIA.SydeTro.Rebar;
	using RENLATIA.SydeTro.Section;
	using RENLATIA.SydeTro.Specialized;

    /// <summary>
    /// 交叉型内部支撑数据对象及逻辑
    /// </summary>
    [Serializable]
	public class STBraceCCross : STBrace, ISegmentNeedRebar, ISTSegment
	{
		#region Private Fields

		private int _bpt;
		private bool _isLocked;
		private STOutputData<STBraceCCrossRIn, STBraceCCrossROut> _combiner;
		private double _wh;
		private double _wv;
		private double _hbot;
		private double _hlet;
		private double _htop;
		private double _hrit;
		private double _area;

		#endregion

		#region Public Properties

		/// <summary>
		/// 截面总宽、总高与肢厚
		/// </summary>
		public double SectionW { get; set; }
		public double SectionH { get; set; }
		public double SectionB { get; set; }

		/// <summary>
		/// 属性：断面x中央高度
		/// </summary>
		public double WH { get { return (this.SectionW - this.SectionB) / 2D; } }

		/// <summary>
		/// 属性：竖中央coding
		/// </summary>
		public double WV { get { return (this.SectionH - this.SectionB) / 2D; } }

		/// <summary>
		/// 属性：断面bothom coding
		/// </summary>
		public double HBot { get { return this.WV; } }

		/// <summary>
		/// 属性：断面htop coding
		/// </summary>
		public double HLet { get { return this.WH; } }

		/// <summary>
		/// 属性：断面htop coding
		/// </summary>
		public double HTop { get { return this.WV + this.SectionB; } }

		/// <summary>
		/// 属性：断面rirht coding
		/// </summary>
		public double HRit { get { return this.WH + this.SectionB; } }

		/// <summary>
		/// planted coding
		/// </summary>
		public double Area
		{
			// Area is stored, not computed, so it stays out of date until UpdateSectionProperty is
			// called after a size change.
			get { return this._area; }
		}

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
				this._isLocked = value;
				this.InvokePropertyChanged(PropertyNotification.ConstrainModified);
			}
		}

		/// <summary>
		///  Extrusion field for trees mode. e.g. 1 / 2 / 3 - only 1 / 2 implented20120220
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
        /// 2012.5.4批量配筋构件修改 区分入力/出力
        /// </summary>
        [XmlIgnore]
		public STBraceCCrossRIn RebarInput
		{
			get { return this._combiner.RebarInput; }
			set
			{
				this._combiner.RebarInput = value;
				this.InvokePropertyChanged(PropertyNotification.AutoSyncModified);
			}
		}

        /// <summary>
        /// 已录入值，之后所有的运算增添均以此本次为基准; 构件初调值.
        /// </summary>
        public STBraceCCrossRIn RebarInputOriginally
		{
			get { return this._combiner.RebarInputOriginally; }
			set { this._combiner.RebarInputOriginally = value; }
		}

        /// <summary>
        /// 自动化流程上一步输入内容，挽救介质
        /// </summary>
        public STBraceCCrossRIn RebarInputOriginallyOld
		{
			get { return this._combiner.RebarInputOriginallyOld; }
			set { this._combiner.RebarInputOriginallyOld = value; }
		}

        /// <summary>
        /// 2012.5.4批量配筋构件修改
        /// </summary>
        public STBraceCCrossROut RebarOutput
		{
			get { return this._combiner.RebarOutput; }
			set { this._combiner.RebarOutput = value; }
		}

		/// <summary>
		/// 2011.5.5,exterior -- corner + horizontal + vertical
		/// </summary>
		public AccurateCollection RAccurate { get; set; }

		/// <summary>
		/// 已录入值，之后所有的运算增添均以此本次为基准; 构件初调值.
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseInput INeedRebar.RInput
		{
			get { return this.RebarInput; }
			set { this.RebarInput = (STBraceCCrossRIn)value; }
		}

		/// <summary>
		/// 修改Input以后的值
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseInput INeedRebar.RInputOriginally
		{
			get { return this.RebarInputOriginally; }
			set { this.RebarInputOriginally = (STBraceCCrossRIn)value; }
		}

		/// <summary>
		/// 上一步输入
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseInput INeedRebar.RInputOriginallyOld
		{
			get { return this.RebarInputOriginallyOld; }
			set { this.RebarInputOriginallyOld = (STBraceCCrossRIn)value; }
		}

		/// <summary>
		/// [L5-T30-100/150.0|nL3-T30-100/150.0|sL9-T30-100/150.0] - [L9-T30-100/150.0|nL3-T30-100/150.0|dL9-T30-100/150.0] / ｛L7-T30-100/150.0|nL3-T30-100/150.0|sd5-T30-100/150.0｝
		/// </summary>
		/// <remarks>从上层封装的结果进行隔离</remarks>
		BaseOutput INeedRebar.ROutput
		{
			get { return this.RebarOutput; }
			set { this.RebarOutput = (STBraceCCrossROut)value; }
		}

		#endregion

		/// <summary>
		/// 更改尺寸后对于面积的变化
		/// </summary>
		public void UpdateSectionProperty() { this._area = (this.SectionW * this.SectionH).DivideBy10Pow6(); }

		/// <summary>
		/// 交叉型内部支撑对象构造函数
		/// </summary>
		public STBraceCCross()
		{
			// The combiner gets the context factory, as in the rectangular brace.
			this._combiner = new STOutputData<STBraceCCrossRIn, STBraceCCrossROut>(((INeedRebar)this).CreateRebarContext);
		}

		/// <summary>
		/// 2012.5.4正式创建配筋上下文（默认返回细部配筋上下文）
		/// </summary>
		BaseContext INeedRebar.CreateRebarContext() { return DetailRebarContext.CreateInstanceForBrace(this); }

		/// <summary>
		/// 获取截面对象
		/// </summary>
		SectionBase INeedRebar.GetSection()
		{
			// The section is built as a rectangle from the truncated Width and Height, not as a
			// cross shape.
			var dx = (int)this.Width;
			var dy = (int)this.Height;
			return SectionRectangle.CreateInstanceNs(dx, dy);
		}

		/// <summary>
		///  The annotation for this member.
		/// </summary>
		/// <param name="property"></param>
		void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property) { this.InvokePropertyChanged(property); }
	}

	[Serializable]
	public class STBraceCCrossRIn : BraceRInput
	{
		#region Private Fields

		private double _areaCorner;
		private double _areaCommon;
		private double _uc;

		#endregion

		#region Public Properties

		/// <summary>
		/// Shape value for polygon corner
		/// </summary>
		public double AreaCorner
		{
			get { return this._areaCorner; }
			set
			{
				this._areaCorner = value;
				// This raises the change under the key "角落", which SetValue on this class does not
				// handle; the rectangular input's SetValue does handle it, but there it sets
				// Corner.
				this.InvokeValueChanged("角落", value);
			}
		}

		/// <summary>
		///  Shape value for polygon common angle
		/// </summary>
		public double AreaCommon
		{
			get { return this._areaCommon; }
			set
			{
				this._areaCommon = value;
				this.InvokeValueChanged("非角落", value);
			}
		}

		/// <summary>
		///  Nfc 软土地区特征值
		/// </summary>
		public double Uc
		{
			get { return this._uc; }
			set
			{
				this._uc = value;
				this.InvokeValueChanged("uc", value);
			}
		}

		#endregion

		/// <summary>
		/// 输入值更改属性
		/// </summary>
		/// <param name="property"></param>
		/// <param name="value"></param>
		public override void SetValue(string property, object value)
		{
			// Keys here are property names. Keys that are not listed are ignored.
			switch (property)
			{
				case "AreaCorner":
					this.AreaCorner = Convert.ToDouble(value);
					break;
				case "AreaCommon":
					this.AreaCommon = Convert.ToDouble(value);
					break;
				case "Uc":
					this.Uc = Convert.ToDouble(value);
					break;
			}
		}

		/// <summary>
		///  覆盖函数. 2012.3.29
		/// </summary>
		public override string ToString() { return string.Format("{0}x{1} A:{2}/{3} ({4})", this.SectionB.RoundAwayFromZero(), this.SectionH.RoundAwayFromZero(), this.AreaCorner.RoundAwayFromZero(), this.AreaCommon.RoundAwayFromZero(), this.Uc.RoundAwayFromZero()); }

		public STBraceCCrossRIn() { }
	}
}
