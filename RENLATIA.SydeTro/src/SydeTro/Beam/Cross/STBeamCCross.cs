/*
 * Beam span that takes part in the rebar workflow through ISegmentNeedRebar. A single STOutputData
 * combiner, built in the constructor with the span as its owner, holds the working input, both
 * original inputs and the output. The typed public properties and the explicit INeedRebar members
 * both read and write that same combiner. The section comes from the engineering beam context, and
 * RAccurate is worked out from the neighbouring spans.
 */
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Section;
using System;
using System.Xml.Serialization;

namespace RENLATIA.SydeTro.Beam.Cross
{
    [Serializable]
    public class STBeamCCross : STBeam, ISegmentNeedRebar
    {
        private int _bpt;
        private int _bptbot;
        private bool _isLocked;
        private STOutputData<
            STBeamCCrossRIn, STBeamCCrossROut> _combiner;

        /// <summary>
        /// 计算返回信息
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        public string CodeReturn { get; set; }

        [SoapIgnore]
        [XmlIgnore]
        public bool IsLocked { get => _isLocked; set => _isLocked = value; }
        public int BPT { get => _bpt; set => _bpt = value; }
        public int BPTBot { get => _bptbot; set => _bptbot = value; }

        /// <summary>
        /// Shows the top and bottom values as "(top/bottom)"; with BPT 3 and BPTBot 2 it reads
        /// "(3/2)".
        /// </summary>
        [XmlIgnore]
        public string BPTString { get => String.Format("({0}/{1})", _bpt, _bptbot); set => _bpt = int.Parse(value); }
        /// <summary>
        /// Kept out of XML, so the working input is not written; the two original inputs and the
        /// output are written through their own properties.
        /// </summary>
        [XmlIgnore]
        public STBeamCCrossRIn RebarInput
        {
            get => _combiner.RebarInput;
            set => _combiner.RebarInput = value;
        }

        public STBeamCCrossRIn RebarInputOriginally
        {
            get => _combiner.OriginallyInput;
            set => _combiner.OriginallyInput = value;
        }
        public STBeamCCrossRIn RebarInputOriginallyOld
        {
            get => _combiner.OriginallyInputOld;
            set => _combiner.OriginallyInputOld = value;
        }
        public STBeamCCrossROut RebarOutput
        {
            get => _combiner.RebarOutput;
            set => _combiner.RebarOutput = value;
        }
        /// <summary>
        /// 跨首、跨尾相邻的一跨，没有时为null
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public STBeamCCross PreStart { get; set; }
        [XmlIgnore]
        [SoapIgnore]
        public STBeamCCross PreEnd { get; set; }
        /// <summary>
        /// Recomputed on every read from PreStart, PreEnd and the Found value of the given
        /// longitudinal layers, so RebarInput must be set; an assigned value is discarded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        public AccurateCollection RAccurate { get => STRebarAssist.CalculateAccurate(PreStart, PreEnd, RebarInput.Longitudinal.Found); set => _ = value; }
        /// <summary>
        /// The setters convert with as, so a value of another input or output type is stored as
        /// null and does not throw.
        /// </summary>
        BaseInput INeedRebar.RInput
        {
            get => _combiner.RebarInput;
            set => _combiner.RebarInput = value as STBeamCCrossRIn;
        }

        BaseInput INeedRebar.RInputOriginally
        {
            get => RebarInputOriginally;
            set => RebarInputOriginally = value as STBeamCCrossRIn;
        }

        BaseInput INeedRebar.RInputOriginallyOld
        {
            get => RebarInputOriginallyOld;
            set => RebarInputOriginallyOld = value as STBeamCCrossRIn;
        }

        BaseOutput INeedRebar.ROutput
        {
            get => RebarOutput;
            set => RebarOutput = value as STBeamCCrossROut;
        }


        /// <summary>
        /// Every rebar property below reads or writes this combiner, so it must exist from
        /// construction on.
        /// </summary>
        public STBeamCCross()
        {
            _combiner = new STOutputData<
                STBeamCCrossRIn, STBeamCCrossROut>(this);
        }

        /// <summary>
        /// Moves no bars itself: it clears the last calculation message and flags the working
        /// input; with no input only the message is cleared.
        /// </summary>
        public override void Swap()
        {
            CodeReturn = "";
            if (RebarInput != null) RebarInput.Isswap = true;
            return;
        }

        /// <summary>
        /// Null when the span has no engineering beam context or that context has no cross context;
        /// otherwise the section that is currently active there.
        /// </summary>
        SectionBase INeedRebar.GetSection()
        {
            var context = GetContext<EngineeringBeamContext>();
            if (context == null) return null;
            var CrossContext = context.CrossContext;
            if (CrossContext == null) return null;
            return CrossContext.Actived;
        }

        BaseContext INeedRebar.CreateRebarContext()
        {
            return new STBeamCCrossContext(this);
        }

        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
        }
    }

    [Serializable]
    public class STBeamCCrossRIn : BeamRInput
    {
        /// <summary>
        /// 已交换始末端,由读取方完成交换
        /// </summary>
        public bool Isswap { get; set; }

        /// <summary>
        /// 给定的纵筋
        /// </summary>
        public OLayerCollection Longitudinal { get; set; } = new OLayerCollection();
    }
}
