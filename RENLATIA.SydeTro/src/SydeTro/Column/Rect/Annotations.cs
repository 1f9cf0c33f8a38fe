/*
 * Binds a rectangular reinforced column to its rebar data. The column keeps its inputs and output
 * in the Current, LastOnce and OriginallyOnce slots of one STOutputData holder. It exposes them
 * typed for this column and untyped through INeedRebar, and it controls locking of the current
 * output. STColumnCRectRIn adds rectangular bar counts and renames the shared hoop area fields of
 * ColumnRInput for the horizontal and vertical directions.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Column.Rect
{
    [Serializable]
    public sealed class STColumnCRect : STColumnC, ISegmentNeedRebar
    {
        /// <summary>
        /// Every typed input and output property below reads or writes one slot of this holder and
        /// casts, so a slot holding another type throws InvalidCastException on read.
        /// </summary>
        private STOutputData<STColumnCRectRIn, STColumnCRectROut> _combiner = new STOutputData<STColumnCRectRIn, STColumnCRectROut>();

        #region 锁定
        /// <summary>
        /// 当前配筋已存在结果，且已锁定配筋,锁定后，在计算配筋时不再计算钢筋单元
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public override bool IsLocked
        {
            get
            {
                // With no current output the stored flag is cleared and false returned, so a lock
                // set earlier does not outlive the output.
                ISTRebarOut rebarOut = STBaseOutput();
                if (rebarOut == null) base.IsLocked = false;
                return base.IsLocked;
            }
            set
            {
                // The constraint change is raised before the flag is stored, even when the value
                // is unchanged.
                StandardChanged();
                base.IsLocked = value;
                // Locking with an output present turns it into the baseline: entity mode switched,
                // entities dropped, baseline flag set and spacing list cleared; unlocking only
                // stores the flag.
                if (value && STBaseOutput() != null)
                {
                    STBaseOutput().EntityMode = EntityMode.Baseline;
                    STBaseOutput().EntityCollection.Clear();
                    STBaseOutput().IsBaseline = true;
                    if (RebarOutput.Spaces != null) RebarOutput.Spaces.Clear();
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
        public STColumnCRectRIn RebarInput { get { return (STColumnCRectRIn)_combiner.Current.Input; } set { _combiner.Current.Input = value; } }

        /// <summary>
        /// 不重新计算时的数据，首先在计算前赋值，然后比对当且配筋，相同时直接使用上次的输出
        /// </summary>
        public STColumnCRectRIn RebarInputOriginally { get { return (STColumnCRectRIn)_combiner.LastOnce.Input; } set { _combiner.LastOnce.Input = value; } }
        /// <summary>
        /// 配筋原来的数据
        /// </summary>
        public STColumnCRectRIn RebarInputOriginallyOld { get { return (STColumnCRectRIn)_combiner.OriginallyOnce.Input; } set { _combiner.OriginallyOnce.Input = value; } }
        #endregion

        #region 输出
        public STColumnCRectROut RebarOutput { get { return (STColumnCRectROut)_combiner.Current.Output; } set { _combiner.Current.Output = (STColumnCRectROut)value; } }
        #endregion
        [XmlIgnore]
        [SoapIgnore]
        public AccurateCollection RAccurate { get; set; }

        #region 配筋构造
        /// <summary>
        /// These explicit members reach the same slots as the typed properties; the setters cast,
        /// so an object of the round column's types throws InvalidCastException.
        /// </summary>
        BaseOutput INeedRebar.ROutput { get { return RebarOutput; } set { _combiner.Current.Output = (STColumnCRectROut)value; } }
        BaseInput INeedRebar.RInput { get { return RebarInput; } set { _combiner.Current.Input = (STColumnCRectRIn)value; } }
        BaseInput INeedRebar.RInputOriginally { get { return RebarInputOriginally; } set { RebarInputOriginally = (STColumnCRectRIn)value; } }
        BaseInput INeedRebar.RInputOriginallyOld { get { return RebarInputOriginallyOld; } set { RebarInputOriginallyOld = (STColumnCRectRIn)value; } }
        BaseContext INeedRebar.CreateRebarContext()
        {
            return new STColumnCRectRContext(_combiner.Current.Input);
        }
        SectionBase INeedRebar.GetSection()
        {
            return Section;
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            // RSign and ExternalRebarData both clear the current input's change record,
            // ExternalSignData clears the original-data input's record, and any other value does
            // nothing; the matching input must already be set.
            switch (property)
            {
                case ISegmentNeedRebarProperty.RSign:
                    {
                        RebarInput.ClearChanged();
                    }
                    break;
                case ISegmentNeedRebarProperty.ExternalRebarData:
                    {
                        RebarInput.ClearChanged();
                    }
                    break;
                case ISegmentNeedRebarProperty.ExternalSignData:
                    {
                        RebarInputOriginallyOld.ClearChanged();
                    }
                    break;
            }
        }
        #endregion
    }

    [Serializable]
    public class STColumnCRectRIn : ColumnRInput
    {
        private double _topAndBottom = 1;
        /// <summary>
        /// 纵筋宽度方向筋
        /// </summary>
        public double TopAndBottom { get { return _topAndBottom; } set { _topAndBottom = value; } }

        private double _leftAndRight = 1;
        /// <summary>
        /// 纵筋高度方向筋
        /// </summary>
        public double LeftAndRight { get { return _leftAndRight; } set { _leftAndRight = value; } }

        private double _corner = 2;
        /// <summary>
        /// 矩形柱角筋
        /// </summary>
        public double Corner { get { return _corner; } set { _corner = value; } }

        private double _nfc = 1;

        private double _uc = 0;
        public double Uc { get { return _uc; } set { _uc = value; } }

        /// <summary>
        /// HoopHorizontal and HoopVertical share the backing fields of AsvX and AsvY, so setting
        /// one changes the other and HoopAsv's getter; no change notice is raised here.
        /// </summary>
        public double HoopHorizontal { get { return _asvx; } set { _asvx = value; } }
        public double HoopVertical { get { return _asvy; } set { _asvy = value; } }

        public double HoopHorizontalCompact { get { return _asv0x; } set { _asv0x = value; } }
        public double HoopVerticalCompact { get { return _asv0y; } set { _asv0y = value; } }

        /// <summary>
        /// The getter prefixes B for category 0 and b for any other; the setter takes a plain
        /// number string, where null gives 0 and non-numeric text throws FormatException.
        /// </summary>
        [XmlIgnore]
        public string SHoopH { get { return BarCategory == 0 ? string.Format("B{0}", HoopHorizontal) : string.Format("b{0}", HoopHorizontal); } set { HoopHorizontal = Convert.ToDouble(value); } }
        [XmlIgnore]
        public string SHoopB { get { return BarCategory == 0 ? string.Format("H{0}", HoopVertical) : string.Format("h{0}", HoopVertical); } set { HoopVertical = Convert.ToDouble(value); } }
        public override bool IsEmpty { get { return base.IsEmpty; } }

        public override string ToString()
        {
            // Example: category 0, section 0, counts 1 and 1, horizontal area 2, Hc 0, vertical
            // area 3, Hd 8, Hs 100, Hoop 0.0123 gives "柱 矩 1x1 B20 H3 8@100 ρ=0.012 ". Any
            // category but 1 prints 柱 and any section but 0 prints 圆.
            return string.Format("{0} {1} {2}x{3} {4}{5} {6} {7:f0}@{8} ρ={9:f3} ", BarCategory == (int)BarCategoryType.Beam ? "梁" : "柱", CrossSectionType == (int)CrossSectionSort.Rectangle ? "矩" : "圆", _topAndBottom, _leftAndRight, SHoopH, Hc, SHoopB, Hd, Hs, Hoop);

        }
        public override void SetValue(string property, object value)
        {
            base.SetValue(property, value);
        }
        public STColumnCRectRIn()
        {
            _asvx = 0;
            _asvy = 0;
            _asv0x = 0;
            _asv0y = 0;
            _asvj = 0;
        }
    }

}
