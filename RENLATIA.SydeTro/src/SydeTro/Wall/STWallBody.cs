/*
 * Models a wall segment that has no rebar input of its own and borrows it from the hidden column
 * (STWallC) that it is combined into. Setting WallSID makes UpdateParent scan the document's model
 * objects and store the first segment with that SID in Combiner. Wallc then reads entry 0 of
 * Combiner, so the column must be found before any INeedRebar input, BPT, section or FullName is
 * read. Rebar results go into the body's own RebarOutput. That is an STWallBodyROut holding
 * horizontal, vertical and L hoops, counts and minimum ratios, and CopyFrom can take them over
 * from another output.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Base;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Wall
{
    [Serializable]
    public class STWallBody : STSegment, ISegmentNeedRebar, INeedRebar, ICombinCache
    {
        #region
        public override Category Category
        {
            get { return RENLATIA.SydeTro.Category.WallBody; }
        }
        public override bool IsVirtualModel
        {
            get { return false; }
        }
        #endregion

        #region 关系属性

        [NonSerialized]
        private bool _IsExpanded = false;
        private int _gEdgeID;
        private string _wallSID;
        private string _sidCombinToInStorey;
        private string _sidCombinToInRStorey;
        private bool _isLocked;
        private bool _isValid;
        /// <summary>
        /// 所构成的暗支柱集合(0，1)
        /// </summary>
        private STOutputData<STWallCRIn, STWallBodyROut> _combiner;
        private string _prefixName;
        public string SIDCombinTo
        {
            get { return _sidCombinToInStorey; }
            set
            {
                this.SetProperty(value, ref _sidCombinToInStorey);
            }
        }
        public string SIDCombinToInRStorey
        {
            get { return _sidCombinToInRStorey; }
            set
            {
                this.SetProperty(value, ref _sidCombinToInRStorey);
            }
        }
        /// <summary>
        /// This ICombinCache view writes the same two fields as SIDCombinTo and
        /// SIDCombinToInRStorey, but it assigns them directly and so skips SetProperty.
        /// </summary>
        string ICombinCache.CombinToInStorey
        {
            get { return _sidCombinToInStorey; }
            set { _sidCombinToInStorey = value; }
        }
        string ICombinCache.CombinToInRebarStorey
        {
            get { return _sidCombinToInRStorey; }
            set { _sidCombinToInRStorey = value; }
        }
        public int GEdgeID
        {
            get { return _gEdgeID; }
            set
            {
                this.SetProperty(value, ref _gEdgeID);
            }
        }
        public string WallSID
        {
            get { return _wallSID; }
            set
            {
                // UpdateParent runs only when SetProperty returns true, so the owning column is
                // looked up again only after the setter reports a change.
                if (this.SetProperty(value, ref _wallSID))
                    this.UpdateParent();
            }
        }
        /// <summary>
        /// Needs UpdateParent to have found the column first. With Combiner empty, index 0 throws
        /// ArgumentOutOfRangeException, and a matched segment that is not an STWallC makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public STWallC Wallc { get { return (STWallC)this.Combiner[0].Value; } }
        #endregion

        #region 自定义属性
        /// <summary>
        /// Length, Thickness and Height always return 0 here.
        /// </summary>
        public double Length { get { return 0; } }
        public double Thickness { get { return 0; } }
        public double Height { get { return 0; } }
        public bool IsLocked { set { _isLocked = value; } get { return _isLocked; } }
        /// <summary>
        /// 被成功的组合到暗柱上
        /// </summary>
        public bool IsValid { set { _isValid = value; } get { return _isValid; } }
        /// <summary>
        /// 序号: the segment's number within its storey, the last part of FullName.
        /// </summary>
        public int DgtOrder
        {
            get { return _dgtOrder; }
            set
            {
                this.SetProperty(value, ref _dgtOrder);
            }
        }
        private int _dgtOrder;
        /// <summary>
        /// The storey of the document the segment stands in, found by its LayerIndex; null when
        /// the segment is in no document or the document has no such storey.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public Storey StoreyView
        {
            get { return this.Document?.Storeys.FirstOrDefault(s => s.Index == this.LayerIndex); }
        }
        #endregion

        #region 计算结果

        public STWallBodyROut RebarOutput { get; set; }
        #region ICache
        [XmlIgnore]
        [SoapIgnore]
        public AccurateCollection RAccurate { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public bool IsExpanded { get; set; }
        #endregion

        #endregion

        public string PrefixName
        {
            get
            {
                // A null or empty prefix is replaced by "YTF" through the setter, so the default
                // is stored and later reads return it straight away.
                if (_prefixName.IsNullOrEmpty())
                    this.PrefixName = "YTF";

                return _prefixName;
            }
            set { _prefixName = value; }
        }
        #region
        public string FullName
        {
            get
            {
                // Joins the column's WallType as an integer, the storey's ZNum, the prefix and
                // DgtOrder. For example, WallType value 2, a ZNum that prints as 3, the default
                // prefix and DgtOrder 15 give "23YTF15". It throws when Combiner is empty or
                // StoreyView is null.
                return ((int)this.Wallc.WallType).ToString() + this.StoreyView.ZNum + this.PrefixName + this.DgtOrder;
            }
        }
        #endregion
        #region 线程控制
        /// <summary>
        /// The three rebar inputs come from the owning column, and their setters discard the value,
        /// so inputs can only be changed on the column itself.
        /// </summary>
        BaseInput INeedRebar.RInput
        {
            get { return this.Wallc.RebarInput; }
            set { }
        }
        BaseInput INeedRebar.RInputOriginally
        {
            get { return this.Wallc.RebarInputOriginally; }
            set { }
        }
        BaseInput INeedRebar.RInputOriginallyOld
        {
            get { return this.Wallc.RebarInputOriginallyOld; }
            set { }
        }
        BaseOutput INeedRebar.ROutput
        {
            get { return this.RebarOutput; }
            // Casts the value, so a non-null output of another BaseOutput type throws
            // InvalidCastException; null is stored as null.
            set { this.RebarOutput = (STWallBodyROut)value; }
        }
        int INeedRebar.BPT
        {
            // Forwards to the column, so writing BPT through one body changes the level seen by
            // every body whose Combiner holds that column, and the column clamps values at or
            // below 0 to 0.
            get { return this.Wallc.BPT; }
            set { this.Wallc.BPT = value; }
        }
        bool INeedRebar.IsLocked
        {
            get
            {
                // Unlike the column, whose INeedRebar.IsLocked is always false, a body keeps a
                // lock flag of its own.
                return this.IsLocked;
            }
            set
            {
                this.IsLocked = value;
            }
        }

        BaseContext INeedRebar.CreateRebarContext()
        {
            // The context wraps this body, while GetSection and InvokePropertyChanged below pass
            // on to the column.
            return new STWallBodyContext(this);
        }
        SectionBase INeedRebar.GetSection()
        {
            return this.Wallc.GetSection();
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
            this.Wallc.InvokePropertyChanged(property);
        }
        #endregion
        /// <summary>
        /// The hidden column the segment is combined into, keyed by its SID; empty until
        /// UpdateParent finds it in the document.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, STSegment>> Combiner { get; } = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, STSegment>>();

        /// <summary>
        /// Looks the owning column up again by WallSID in the document.
        /// </summary>
        private void UpdateParent()
        {
            // Cleared first so that a column found for an earlier WallSID does not remain. With no
            // Document the list stays empty until the setter calls this again.
            Combiner.Clear();
            if (Document == null)
                return;
            foreach (var obj in Document.ModelObjects)
            {
                var segment = obj as STSegment;
                // Stops at the first segment whose SID equals WallSID, so Combiner holds at most
                // one entry and later segments with the same SID are ignored. The test is string
                // equality, so a null WallSID matches a segment whose SID is null.
                if (segment != null && IsOwningWall(segment))
                {
                    Combiner.Add(new System.Collections.Generic.KeyValuePair<string, STSegment>(segment.SID, segment));
                    return;
                }
            }
        }

        private bool IsOwningWall(STSegment p_obj)
        {
            return p_obj.SID == _wallSID;
        }

    }
    [Serializable]
    public class STWallBodyROut : BaseOutput
    {
        private int _lines;
        private OHoop _oh;
        private OHoop _ov;
        private OHoop _ol;

        /// <summary>
        /// 水平钢筋数
        /// </summary>
        public int Lines
        {
            get { return _lines; }
            set
            {
                this.SetProperty(value, ref _lines);
            }
        }
        public OHoop HoopH
        {
            get { return _oh; }
            set
            {
                this.SetProperty(value, ref _oh);
            }
        }
        public OHoop HoopV
        {
            get { return _ov; }
            set
            {
                this.SetProperty(value, ref _ov);
            }
        }
        public OHoop HoopL
        {
            get { return _ol; }
            set
            {
                this.SetProperty(value, ref _ol);
            }
        }
        /// <summary>
        /// The D and S values for each hoop direction are plain auto properties and are skipped by
        /// XML and SOAP serialization. They live only in memory, but CopyFrom still carries them
        /// over.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public int HoopDH { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public int HoopDV { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public int HoopDL { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public int HoopSH { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public int HoopSV { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public int HoopSL { get; set; }

        /// <summary>
        /// 水平分布筋计算时取的最小值
        /// </summary>
        public double VHMin
        {
            get { return _vHmin; }
            set
            {
                this.SetProperty(value, ref _vHmin);
            }
        }
        private double _vHmin;
        /// <summary>
        /// 垂直分布筋计算时取的最小值
        /// </summary>
        public double VVMin
        {
            get { return _vVmin; }
            set
            {
                this.SetProperty(value, ref _vVmin);
            }
        }
        private double _vVmin;
        /// <summary>
        /// 规范要求的最小值
        /// </summary>
        public double VHReal { get { return this.VHMin * RebarHelper.RMP; } }
        /// <summary>
        /// VHReal and VVReal are worked out on each read as the stored minimum times
        /// RebarHelper.RMP, so they track VHMin and VVMin without being stored themselves.
        /// </summary>
        public double VVReal { get { return this.VVMin * RebarHelper.RMP; } }
        /// <summary>
        /// True only when all three hoops are null; the counts, the minima and the D and S values
        /// play no part in the test.
        /// </summary>
        public override bool IsEmpty { get { return _oh == null && _ov == null && _ol == null; } }
        public override void GetHoopSpace(out int spaceCompact, out int space)
        {
            // A wall output reports no hoop spacing, so both out values are 0.
            spaceCompact = 0;
            space = 0;
        }

        public override void CopyFrom(BaseOutput obj)
        {
            // The as-cast gives null for a null argument or another output type, and the next line
            // then throws NullReferenceException.
            var old = obj as STWallBodyROut;
            // Copies the twelve values declared in this class, the serialized ones through their
            // setters. No base call is made, so base class state is not copied here.
            this.Lines = old.Lines;
            this.HoopDH = old.HoopDH;
            this.HoopDL = old.HoopDL;
            this.HoopDV = old.HoopDV;
            this.HoopSH = old.HoopSH;
            this.HoopSL = old.HoopSL;
            this.HoopSV = old.HoopSV;
            this.HoopH = old.HoopH;
            this.HoopV = old.HoopV;
            this.HoopL = old.HoopL;
            this.VHMin = old.VHMin;
            this.VVMin = old.VVMin;
        }
    }
}
