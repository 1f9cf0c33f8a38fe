/*
 * Binds a round reinforced column to its rebar data through the same three-slot holder, typed and
 * INeedRebar access, and baseline locking used by the rectangular column. STColumnCRoundRIn adds
 * an area value and Uc to the shared column input. STColumnCRoundROut keeps longitudinal and hoop
 * results in an OLongitudinal and an OHoop object and surfaces their values. It copies results
 * from another output, builds a comparison key from its parts and offers a static volumetric hoop
 * ratio formula.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Column.Round
{
    [Serializable]
    public class STColumnCRound : STColumnC,ISegmentNeedRebar
    {
        /// <summary>
        /// Current holds the working input and output, LastOnce the input of the last run and
        /// OriginallyOnce the input the data started with; the properties below cast on read.
        /// </summary>
        private STOutputData<STColumnCRoundRIn, STColumnCRoundROut> _combiner = new STOutputData<STColumnCRoundRIn, STColumnCRoundROut>();

        #region 锁定
        [XmlIgnore]
        [SoapIgnore]
        public override bool IsLocked
        {
            get
            {
                // An absent output forces the lock off, so IsLocked reads true only while an
                // output exists.
                ISTRebarOut rebarOut = STBaseOutput();
                if (rebarOut == null) base.IsLocked = false;
                return base.IsLocked;
            }
            set
            {
                // Raising the constraint change first means listeners hear of every assignment,
                // including one that repeats the current value.
                StandardChanged();
                base.IsLocked = value;
                // Only locking with an output present changes it: entity mode becomes Baseline,
                // collected entities are dropped, the baseline flag is set and spacing segments
                // are cleared when present.
                if (value && STBaseOutput() != null)
                {
                    STBaseOutput().EntityMode = EntityMode.Baseline;
                    STBaseOutput().EntityCollection.Clear();
                    STBaseOutput().IsBaseline = true;
                    if(RebarOutput.Spaces!=null)RebarOutput.Spaces.Clear();
                }     
                                   
            }
        }
        #endregion

        /// <summary>
        /// The output as the column's rebar output with its entities.
        /// </summary>
        private ISTRebarOut STBaseOutput()
        {
            return RebarOutput;
        }

        #region 输入
        [XmlIgnore]
        public STColumnCRoundRIn RebarInput { get { return (STColumnCRoundRIn)_combiner.Current.Input; } set { _combiner.Current.Input = value; } }

        /// <summary>
        /// 不重新计算时的数据，首先在计算前赋值，然后比对当且配筋，相同时直接使用上次的输出
        /// </summary>
        public STColumnCRoundRIn RebarInputOriginally { get { return (STColumnCRoundRIn)_combiner.LastOnce.Input; } set { _combiner.LastOnce.Input = value; } }


        /// <summary>
        /// 配筋原来的数据
        /// </summary>
        public STColumnCRoundRIn RebarInputOriginallyOld { get { return (STColumnCRoundRIn)_combiner.OriginallyOnce.Input; } set { _combiner.OriginallyOnce.Input = value; } }
        #endregion

        #region 输出
        public STColumnCRoundROut RebarOutput { get { return (STColumnCRoundROut)_combiner.Current.Output; } set { _combiner.Current.Output = value; } }
        #endregion
        [XmlIgnore]
        [SoapIgnore]
        public AccurateCollection RAccurate { get; set; }

        #region 配筋构造
        /// <summary>
        /// The setters cast to the round types, so the rectangular column's objects throw
        /// InvalidCastException.
        /// </summary>
        BaseOutput INeedRebar.ROutput { get { return RebarOutput; } set { _combiner.Current.Output = (STColumnCRoundROut)value; } }
        BaseInput INeedRebar.RInput { get { return RebarInput; } set { _combiner.Current.Input = (STColumnCRoundRIn)value; } }
        BaseInput INeedRebar.RInputOriginally { get { return RebarInputOriginally; } set { RebarInputOriginally = (STColumnCRoundRIn)value; } }
        BaseInput INeedRebar.RInputOriginallyOld { get { return RebarInputOriginallyOld; } set { RebarInputOriginallyOld = (STColumnCRoundRIn)value; } }
        BaseContext INeedRebar.CreateRebarContext()
        {
            // The context is built from the current input alone, so RebarInput should be assigned
            // before calculation starts.
            return new STColumnCRoundRContext(_combiner.Current.Input);
        }

        SectionBase INeedRebar.GetSection()
        {
            return Section;
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            // The two current-input cases and the original-data case each reset one input's change
            // record; unlisted property values are ignored.
            switch (property)
            {
                case ISegmentNeedRebarProperty.RSign :
                    {
                        RebarInput.ClearChanged();
                    }
                    break;
                case ISegmentNeedRebarProperty.ExternalRebarData :
                    {
                        RebarInput.ClearChanged();
                    }
                    break;
                case ISegmentNeedRebarProperty.ExternalSignData :
                    {
                        RebarInputOriginallyOld.ClearChanged();
                    }
                    break;
            }
        }
        #endregion
    }

    [Serializable]
    public class STColumnCRoundRIn : ColumnRInput
    {
        private double _areaCommon = 1;
        public double AreaCommon { get { return _areaCommon; } set { _areaCommon = value; } }

        private double _uc = 0;
        public double Uc { get { return _uc; } set { _uc = value; } }


        public override bool IsEmpty { get {return base.IsEmpty;} }

        public override void SetValue(string property, object value)
        {
            base.SetValue(property, value);
        }
        public override string ToString()
        {
            // Example: category 0, section 1, AreaCommon 600, LongArea 12, Hc 0, Hd 8, Hs 100,
            // Hoop 0.0123 gives "柱 圆 R600 12-1 0 8@100 ρ=0.012 ", with -1 printed straight after
            // LongArea.
            return string.Format("{0} {1} R{2:f0} {3}{4} {5} {6:f0}@{7} ρ={8:f3} ", BarCategory == (int)BarCategoryType.Beam ? "梁" : "柱", CrossSectionType == (int)CrossSectionSort.Rectangle ? "矩" : "圆", _areaCommon, LongArea, -1, Hc, Hd, Hs, Hoop);
        }
    }

    [Serializable]
    public class STColumnCRoundROut : BaseOutput, ISTRebarOut
    {
        #region ISTRebarOut
        /// <summary>
        /// 钢筋实体的取得方式
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public EntityMode EntityMode { get; set; }
        /// <summary>
        /// 钢筋实体
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public System.Collections.Generic.IList<object> EntityCollection { get; } = new System.Collections.Generic.List<object>();
        /// <summary>
        /// 锁定后作为基准的输出
        /// </summary>
        public bool IsBaseline { get; set; }
        /// <summary>
        /// 箍筋间距分段
        /// </summary>
        public System.Collections.Generic.List<int> Spaces { get; set; }
        #endregion

        /// <summary>
        /// Both parts exist from construction, so the pass-through properties below work until a
        /// setter replaces a part with null.
        /// </summary>
        private OHoop _hoop = new OHoop();
        private OLongitudinal _olong = new OLongitudinal();

        /// <summary>
        /// 纵筋输出
        /// </summary>
        public OLongitudinal OLong { get { return _olong; } set { _olong = value; } }
        /// <summary>
        /// 柱圆周上的钢筋行列及直径
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public string OLongString { get { return _olong._Long; } set { _olong._Long = value; } }
        /// <summary>
        /// 圆周上钢筋面积 
        /// </summary>
        public double OLongArea { get { return _olong.Area; } }
        /// <summary>
        /// 配筋率圆半径
        /// </summary>
        public double OLongR { get { return _olong.R; } }

        /// <summary>
        /// 箍筋输出
        /// </summary>
        public OHoop Hoop { get { return _hoop; } set { _hoop = value; } }
        [XmlIgnore]
        [SoapIgnore]
        public string HoopString { get { return _hoop.Hoop; } set { _hoop.Hoop = value; } }
        public double HoopRCompact { get { return _hoop.RCompact; } }


        /// <summary>
        /// True only when both parts are null, which only the OLong and Hoop setters can bring
        /// about.
        /// </summary>
        public override bool IsEmpty { get { return _olong == null && _hoop == null; } }
        /// <summary>
        /// 加密区箍筋间距
        /// </summary>
        public double HoopSpaceCompact { get { return _hoop.SpaceCompact; } }
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            // The int casts truncate toward zero, e.g. a compact spacing of 99.7 becomes 99.
            spaceCompact = (int)HoopSpaceCompact;
            space = (int)Hoop.Space;
        }

        public override void CopyFrom(BaseOutput obj)
        {
            // The source's parts copy into this output's own part objects, so the fields keep
            // their references; an argument of another output type throws InvalidCastException.
            STColumnCRoundROut source = (STColumnCRoundROut)obj;
            source._olong.CopyTo(_olong);
            source._hoop.CopyTo(_hoop);
        }

        public override string CreateKey()
        {
            // The key is AllArea and ';', then, when a hoop exists, EqualComponent, ';' and the
            // hoop text; outputs with equal values get equal keys. _olong must be non-null here.
            StringBuilder result = new StringBuilder();
            result.Append(_olong.AllArea);
            result.Append(";");
            if (_hoop != null)
            {
                result.Append(_hoop.EqualComponent);
                result.Append(";");
                result.Append(_hoop.Hoop);
            }
            return result.ToString();
        }

        public static double GetHoopρv(int hc, int hd, int hs, double sd, int bpt)
        {
            // Computes 2·hs/sd·k·π·n²/4 with n = hc·hd and k = 0.9 when bpt is 335, else 1.0.
            // Example: hc 1, hd 10, hs 100, sd 200, bpt 400 gives n 10, 2·100/200 = 1, π·100/4 ≈
            // 78.54; with bpt 335 the result is ≈ 70.69.
            int n = hc * hd;
            double local = 2 * hs / sd * (bpt == 335 ? 0.9 : 1.0) * Math.PI * n * n / 4;
            // A zero sd makes the double division above infinite or NaN without throwing; this
            // line turns that case into 0.
            if (sd == 0) local = 0;
            return local;
        }
    }
}
