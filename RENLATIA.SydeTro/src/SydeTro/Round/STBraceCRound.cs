/*
 * Round-section brace segment that takes part in the rebar workflow through ISegmentNeedRebar. The
 * rebar input, the two earlier input snapshots and the output all live in one STOutputData
 * combiner created in the constructor. The typed public properties and the explicit INeedRebar
 * members read and write that same combiner; the typed ones cast to STBraceCRoundRIn or
 * STBraceCRoundROut. The section given to rebar calculation is a CrossSectBrace built from the
 * inherited dimensions.
 */
using System;
using System.Xml.Serialization;
using RENLATIA.SydeTro.Brace;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Rebar.Accurate;
using RENLATIA.SydeTro.Section;
using RENLATIA.SydeTro.Specialized;

namespace RENLATIA.SydeTro.Round
{
    [Serializable]
    public class STBraceCRound : STBrace, ISegmentNeedRebar
    {
        private int _bpt;
        private bool _isLocked;
        private STOutputData<STBraceCRoundRIn, STBraceCRoundROut> _combiner;

        [XmlIgnore, SoapIgnore]
        public bool IsLocked
        {
            get => _isLocked;
            set => _isLocked = value;
        }

        public Int32 BPT
        {
            set => _bpt = value;
            get => _bpt;
        }
        [XmlIgnore]
        public STBraceCRoundRIn RebarInput
        {
            // The direct cast throws if the combiner holds an input of another BaseInput type, for
            // example one assigned through INeedRebar.RInput, which accepts any BaseInput.
            get => (STBraceCRoundRIn)_combiner.RInput;
            set => _combiner.RInput = value;
        }

        public STBraceCRoundRIn RebarInputOriginally
        {
            get => (STBraceCRoundRIn)_combiner.InputOriginally;
            set => _combiner.InputOriginally = value;
        }

        public STBraceCRoundRIn RebarInputOriginallyOld
        {
            get => (STBraceCRoundRIn)_combiner.InputOriginallyOld;
            set => _combiner.InputOriginallyOld = value;
        }

        public STBraceCRoundROut RebarOutput
        {
            get => (STBraceCRoundROut)_combiner.Output;
            set => _combiner.Output = value;
        }

        public AccurateCollection RAccurate
        {
            // The setter casts _RContext to STBraceCRoundContext, so it throws when the context is
            // null or of another type, while the getter returns null for a null context. The
            // getter also reads RAccurateOutput, a different member from the RAccurate that the
            // setter writes.
            set => ((STBraceCRoundContext)_RContext).RAccurate = value;
            get => _RContext?.RAccurateOutput;
        }
        BaseInput INeedRebar.RInput
        {
            set => _combiner.RInput = value;
            get => _combiner.RInput;
        }

        BaseInput INeedRebar.RInputOriginally
        {
            set => _combiner.InputOriginally = value;
            get => _combiner.InputOriginally;
        }

        BaseInput INeedRebar.RInputOriginallyOld
        {
            set => _combiner.InputOriginallyOld = value;
            get => _combiner.InputOriginallyOld;
        }

        BaseOutput INeedRebar.ROutput
        {
            set => _combiner.Output = value;
            get => _combiner.Output;
        }

        public STBraceCRound()
        {
            // Every rebar property dereferences the combiner, so it has to exist before any of
            // them is used; it receives this segment as its argument.
            _combiner = new STOutputData<STBraceCRoundRIn, STBraceCRoundROut>(this);
        }
        /// <summary>
        /// Each call creates a new context bound to this segment.
        /// </summary>
        BaseContext INeedRebar.CreateRebarContext() => new STBraceCRoundContext(this);


        SectionBase INeedRebar.GetSection()
        {
            // A new section is built on each call from the current dimensions, so later dimension
            // changes show up on the next call.
            CrossSectBrace result = new CrossSectBrace(L, H, DH, DV, H0, H1, Bs, Hs, Bf, Hf, HW);
            return result;
        }
        void ISegmentNeedRebar.InvokePropertyChanged(ISegmentNeedRebarProperty property)
        {
        }
    }
}
