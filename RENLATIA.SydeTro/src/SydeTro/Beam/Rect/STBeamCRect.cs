/*
 * Keeps a beam segment's rebar data. The working input, the original input, an older original
 * input and the output sit in one STOutputData container that is created on the first write, and
 * the typed properties and the explicit INeedRebar members read and write the same slots. Swap
 * exchanges the segment's top and bottom reinforcement and crack widths across output, working
 * input and original input. It then trades counts and diameters between paired bar groups of the
 * output's MaxSection, and clears the cached crack width and rank flag so both are worked out
 * again.
 */
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Beam.Rect
{
    [Serializable]
    public sealed class STBeamCRect : STBeam, ISegmentNeedRebar
    {
        /// <summary>
        /// Together with _bptbot this is stored as two ints and also exposed as one text value
        /// through BPTString.
        /// </summary>
        private int _bpt = 0;
        private int _bptbot = 0;
        private bool _isLocked;
        /// <summary>
        /// XML and SOAP serialization skip this property.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public bool IsLocked
        {
            get { return _isLocked; }
            set
            {
                _isLocked = value;
            }
        }
        public int BPT
        {
            get { return _bpt; }
            set { _bpt = value; }
        }
        public int BPTBot
        {
            get { return _bptbot; }
            set { _bptbot = value; }
        }
        [XmlIgnore]
        public string BPTString
        {
            get
            {
                // Joins the two ints with a bar; for example BPT 2 and BPTBot 3 give "2|3".
                return string.Format("{0}|{1}", BPT, BPTBot);
            }
            set
            {
                var arr = value.Split('|');
                // Text without a bar leaves both values unchanged. With more than two parts only
                // the first two are read, and int.Parse throws on a part that is not an integer.
                if (arr.Length > 1)
                {
                    BPT = int.Parse(arr[0]);
                    BPTBot = int.Parse(arr[1]);
                }
            }
        }
        #region RebarInput
        /// <summary>
        /// Single holder for the inputs and output. Every getter returns null while it is null, and
        /// every setter creates it first, so a read before any write yields null rather than an
        /// empty object.
        /// </summary>
        private STOutputData<STBeamCRectRIn, STBeamCRectROut> _combiner;
        [XmlIgnore]
        public STBeamCRectRIn RebarInput
        {
            get { return _combiner == null ? null : _combiner.RebarInput; }
            set
            {
                if (_combiner == null)
                    _combiner = new STOutputData<STBeamCRectRIn, STBeamCRectROut>();
                _combiner.RebarInput = value;
            }
        }
        public STBeamCRectRIn RebarInputOriginally
        {
            get { return _combiner == null ? null : _combiner.RebarInputOriginally; }
            set
            {
                if (_combiner == null)
                    _combiner = new STOutputData<STBeamCRectRIn, STBeamCRectROut>();
                _combiner.RebarInputOriginally = value;
            }
        }
        public STBeamCRectRIn RebarInputOriginallyOld
        {
            get { return _combiner == null ? null : _combiner.RebarInputOriginallyOld; }
            set
            {
                if (_combiner == null)
                    _combiner = new STOutputData<STBeamCRectRIn, STBeamCRectROut>();
                _combiner.RebarInputOriginallyOld = value;
            }
        }
        [XmlIgnore, SoapIgnore]
        public BaseInput RInputOriginally
        {
            get { return RebarInputOriginally; }
            // The setter casts, so a value of another BaseInput type throws InvalidCastException,
            // while null passes through; the explicit INeedRebar setters below cast the same way.
            set { RebarInputOriginally = (STBeamCRectRIn)value; }
        }
        /// <summary>
        /// The working input; the same object as RebarInput.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public STBeamCRectRIn RInput
        {
            get { return RebarInput; }
            set { RebarInput = value; }
        }
        /// <summary>
        /// Largest crack width found for the span; null until it is worked out again.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public double? Safe_WidthMax { get; set; }
        /// <summary>
        /// Whether the bars have been ranked since the last change.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public bool ProcessedRank { get; set; }
        public STBeamCRectROut RebarOutput
        {
            get { return _combiner == null ? null : _combiner.RebarOutput; }
            set
            {
                if (_combiner == null)
                    _combiner = new STOutputData<STBeamCRectRIn, STBeamCRectROut>();
                _combiner.RebarOutput = value;
            }
        }
        private ControledObservableCollection<STBeamCRectRAdditional> _additional;
        /// <summary>
        /// 附加选筋数据
        /// </summary>
        public ControledObservableCollection<STBeamCRectRAdditional> Additionals
        {
            get { return _additional; }
            set { _additional = value; }
        }
        #endregion
        #region 方法
        public STBeamCRect()
        {
        }
        #region 计算及查询相关方法
        /// <summary>
        /// True when any non-null item in the list reports that it contains objSTBeam for the given
        /// temp value; an empty list gives false.
        /// </summary>
        private bool Contians(IList<STBeamCRectRAdditional> p_lstSTBeam, STBeamCRectRAdditional objSTBeam, int temp)
        {
            return (from ap in p_lstSTBeam where null != ap && ap.Contains(objSTBeam, temp) select ap).Any();
        }
        #endregion

        /// <summary>
        /// Requires RebarOutput, RebarInputOriginally, RInput and RebarOutput.MaxSection with its
        /// side groups to be set, since each is dereferenced without a check.
        /// </summary>
        public override void Swap()
        {
            //交换面筋、支座筋及下部筋
            this.RebarOutput.TopStart = this.RebarInputOriginally.BotL;
            this.RInput.TopStart = this.RebarOutput.TopStart.Clone<OLayerCollection>();
            this.RebarInputOriginally.BotL = this.RebarOutput.TopStart;
            this.RebarOutput.TopEnd = this.RebarInputOriginally.BotR;
            this.RInput.TopEnd = this.RebarOutput.TopEnd.Clone<OLayerCollection>();
            this.RebarInputOriginally.BotR = this.RebarOutput.TopEnd;
            this.RebarOutput.Bot = this.RebarInputOriginally.TopL;
            this.RInput.Bot = this.RebarOutput.Bot.Clone<OLayerCollection>();
            this.RebarInputOriginally.TopL = this.RebarOutput.Bot;

            //交换面筋、支座筋及下部筋裂缝
            this.RebarOutput.WTopStart = this.RebarInputOriginally.BotLWidth;
            this.RInput.TopLWidth = this.RebarOutput.WTopStart;
            this.RebarInputOriginally.BotLWidth = this.RebarOutput.WTopStart;
            this.RebarOutput.WTopEnd = this.RebarInputOriginally.BotRWidth;
            this.RInput.TopRWidth = this.RebarOutput.WTopEnd;
            this.RebarInputOriginally.BotRWidth = this.RebarOutput.WTopEnd;
            this.RebarOutput.WBotCenter = this.RebarInputOriginally.TopLWidth;
            this.RInput.BotMWidth = this.RebarOutput.WBotCenter;
            this.RebarInputOriginally.TopLWidth = this.RebarOutput.WBotCenter;
            // The bottom bars are then taken from the working input's BotL instead of the original
            // TopL set above. That value goes to TopL of both inputs, and the working input gets a
            // clone.
            this.RebarOutput.Bot = this.RInput.BotL;
            this.RebarInputOriginally.TopL = this.RebarOutput.Bot;
            this.RebarInput.TopL = this.RebarOutput.Bot.Clone<OLayerCollection>();

            // TopStart is held in objTop while it is set to RebarInput.BotL, so that the original
            // input's BotL takes that value; TopStart is put back after the MaxSection exchanges.
            OLayerCollection objTop = RebarOutput.TopStart;
            RebarOutput.TopStart = RebarInput.BotL;
            RebarInputOriginally.BotL = RebarOutput.TopStart;

            // Clearing these marks the crack width and bar ranking as stale after the layout
            // change.
            this.Safe_WidthMax = null;
            this.ProcessedRank = false;

            // Each Visibility_OL snapshots a count and diameter before the pair is overwritten, so
            // two groups can trade values without losing either.
            Visibility_OL vDic = new Visibility_OL(RebarOutput.MaxSection.PMFirstL.Count, RebarOutput.MaxSection.PMFirstL.Diameter);
            Visibility_OL vD = new Visibility_OL(RebarOutput.MaxSection.SMBottomL.Count, RebarOutput.MaxSection.SMBottomL.Diameter);

            RebarOutput.MaxSection.PMFirstL.Count = vD.Count;
            RebarOutput.MaxSection.PMFirstL.Diameter = vD.Diameter;
            RebarOutput.MaxSection.SMBottomL.Count = vDic.Count;
            RebarOutput.MaxSection.SMBottomL.Diameter = vDic.Diameter;

            vDic = new Visibility_OL(RebarOutput.MaxSection.PMLastR.Count, RebarOutput.MaxSection.PMLastR.Diameter);
            vD = new Visibility_OL(RebarOutput.MaxSection.SMBottomR.Count, RebarOutput.MaxSection.SMBottomR.Diameter);

            RebarOutput.MaxSection.PMLastR.Count = vD.Count;
            RebarOutput.MaxSection.PMLastR.Diameter = vD.Diameter;
            RebarOutput.MaxSection.SMBottomR.Count = vDic.Count;
            RebarOutput.MaxSection.SMBottomR.Diameter = vDic.Diameter;

            // SMBottomL already holds PMFirstL's old values here, so the values rotate. With
            // PMFirstL at 4 bars of 20, SMBottomL at 3 of 25 and PMLastL at 2 of 16, the first
            // exchange gives PMFirstL 3/25 and SMBottomL 4/20, and this one gives PMLastL 4/20 and
            // SMBottomL 2/16. The right side works the same way through SMBottomR.
            vDic = new Visibility_OL(RebarOutput.MaxSection.PMLastL.Count, RebarOutput.MaxSection.PMLastL.Diameter);
            vD = new Visibility_OL(RebarOutput.MaxSection.SMBottomL.Count, RebarOutput.MaxSection.SMBottomL.Diameter);

            RebarOutput.MaxSection.PMLastL.Count = vD.Count;
            RebarOutput.MaxSection.PMLastL.Diameter = vD.Diameter;
            RebarOutput.MaxSection.SMBottomL.Count = vDic.Count;
            RebarOutput.MaxSection.SMBottomL.Diameter = vDic.Diameter;

            vDic = new Visibility_OL(RebarOutput.MaxSection.PMFirstR.Count, RebarOutput.MaxSection.PMFirstR.Diameter);
            vD = new Visibility_OL(RebarOutput.MaxSection.SMBottomR.Count, RebarOutput.MaxSection.SMBottomR.Diameter);

            RebarOutput.MaxSection.PMFirstR.Count = vD.Count;
            RebarOutput.MaxSection.PMFirstR.Diameter = vD.Diameter;
            RebarOutput.MaxSection.SMBottomR.Count = vDic.Count;
            RebarOutput.MaxSection.SMBottomR.Diameter = vDic.Diameter;

            RebarOutput.TopStart = objTop;

            // Skipped when any of the three centre groups is missing. The second exchange reads
            // SMCenterTopW after the first has changed it, so starting values L, R and W end as
            // PMCenterL W, PMCenterR L and SMCenterTopW R. The third constructor argument, the
            // absolute sum of both centre ranges, goes only into the snapshots, and only their
            // count and diameter are read back.
            if (RebarOutput.MaxSection.PMCenterL != null && RebarOutput.MaxSection.PMCenterR != null && RebarOutput.MaxSection.SMCenterTopW != null)
            {
                vDic = new Visibility_OL(RebarOutput.MaxSection.PMCenterL.Count, RebarOutput.MaxSection.PMCenterL.Diameter, Math.Abs(RebarOutput.MaxSection.PMCenterL.Range + RebarOutput.MaxSection.PMCenterR.Range));
                vD = new Visibility_OL(RebarOutput.MaxSection.SMCenterTopW.Count, RebarOutput.MaxSection.SMCenterTopW.Diameter);

                RebarOutput.MaxSection.PMCenterL.Count = vD.Count;
                RebarOutput.MaxSection.PMCenterL.Diameter = vD.Diameter;
                RebarOutput.MaxSection.SMCenterTopW.Count = vDic.Count;
                RebarOutput.MaxSection.SMCenterTopW.Diameter = vDic.Diameter;

                vDic = new Visibility_OL(RebarOutput.MaxSection.PMCenterR.Count, RebarOutput.MaxSection.PMCenterR.Diameter, Math.Abs(RebarOutput.MaxSection.PMCenterL.Range + RebarOutput.MaxSection.PMCenterR.Range));
                vD = new Visibility_OL(RebarOutput.MaxSection.SMCenterTopW.Count, RebarOutput.MaxSection.SMCenterTopW.Diameter);

                RebarOutput.MaxSection.PMCenterR.Count = vD.Count;
                RebarOutput.MaxSection.PMCenterR.Diameter = vD.Diameter;
                RebarOutput.MaxSection.SMCenterTopW.Count = vDic.Count;
                RebarOutput.MaxSection.SMCenterTopW.Diameter = vDic.Diameter;
            }

            // Only when the working input flags Dynamic_IsDSprain: the original input's BotLOLong
            // is cloned into the output's TopOLong, and clones of that go to the working input's
            // TopLOLong and back to the original's BotLOLong.
            if (RInput.Dynamic_IsDSprain && RInput is STBeamCRectRIn)
            {
                RebarOutput.TopOLong = RebarInputOriginally.BotLOLong.Clone<OLayerCollection>();
                RebarInput.TopLOLong = RebarOutput.TopOLong.Clone<OLayerCollection>();
                RebarInputOriginally.BotLOLong = RebarOutput.TopOLong.Clone<OLayerCollection>();
            }
        }

        #region ISegmentNeedRebar 成员
        RENLATIA.SydeTro.Section.SectionBase INeedRebar.GetSection()
        {
            // The section handed to the rebar code is the segment's own Section.
            return this.Section;
        }

        BaseContext INeedRebar.CreateRebarContext()
        {
            // No rebar context is made; callers get null.
            return null;
        }

        /// <summary>
        /// Every property-change notice is ignored.
        /// </summary>
        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
        }

        /// <summary>
        /// Reads the container slot directly, so a read never creates it. The setter goes through
        /// RebarInput, which creates the container.
        /// </summary>
        BaseInput INeedRebar.RInput
        {
            get
            {
                return _combiner == null ? null : _combiner.RebarInput;
            }
            set
            {
                RebarInput = (STBeamCRectRIn)value;
            }
        }

        BaseInput INeedRebar.RInputOriginally
        {
            get
            {
                return _combiner == null ? null : _combiner.RebarInputOriginally;
            }
            set
            {
                RebarInputOriginally = (STBeamCRectRIn)value;
            }
        }
        BaseInput INeedRebar.RInputOriginallyOld
        {
            get
            {
                return _combiner == null ? null : _combiner.RebarInputOriginallyOld;
            }
            set
            {
                RebarInputOriginallyOld = (STBeamCRectRIn)value;
            }
        }

        BaseOutput INeedRebar.ROutput
        {
            get
            {
                return _combiner == null ? null : _combiner.RebarOutput;
            }
            set
            {
                RebarOutput = (STBeamCRectROut)value;
            }
        }

        /// <summary>
        /// Kept outside the _combiner container and skipped by XML and SOAP serialization.
        /// </summary>
        [XmlIgnore, SoapIgnore]
        public AccurateCollection RAccurate
        {
            get;
            set;
        }


        #endregion

        #endregion
    }
}
