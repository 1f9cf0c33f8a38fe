using System;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Specialized;

/// <summary>
/// TA and TB must have public parameterless constructors, so the class can create them with new
/// TA() and new TB().
/// </summary>
internal sealed class STOutputData<TA, TB> where TA : BaseInput, new() where TB : BaseOutput, new()
{
    private TA _RInputOriginally;

    private TA _RInputOriginallyOldm;

    private TB _tb;

    private AccurateCollection Collect;

    private ISegmentNeedRebar IneedRebar;

    private TA _ta;

    private bool _isLocked;

    private Func<BaseContext> _createContext;

    private static Func<STGroup, bool> funIsSTCombin_RIn;

    private static Func<STGroup, bool> funIsSTCombin_ROut;

    public STOutputData()
    {
    }

    public STOutputData(ISegmentNeedRebar owner)
    {
        IneedRebar = owner;
    }

    /// <summary>
    /// Keeps the owner's factory of rebar contexts.
    /// </summary>
    public STOutputData(Func<BaseContext> createContext)
    {
        _createContext = createContext;
    }

    /// <summary>
    /// Current rebar input; RebarInput, RInput and Properties are the same value.
    /// </summary>
    public TA Input { get { return _ta; } set { _ta = value; } }
    public TA RebarInput { get { return _ta; } set { _ta = value; } }
    public TA RInput { get { return _ta; } set { _ta = value; } }
    public TA Properties { get { return _ta; } set { _ta = value; } }

    /// <summary>
    /// Input of the last calculation; RebarInputOriginally, POriginally and OriginallyInput are
    /// the same value.
    /// </summary>
    public TA InputOriginally { get { return _RInputOriginally; } set { _RInputOriginally = value; } }
    public TA RebarInputOriginally { get { return _RInputOriginally; } set { _RInputOriginally = value; } }
    public TA POriginally { get { return _RInputOriginally; } set { _RInputOriginally = value; } }
    public TA OriginallyInput { get { return _RInputOriginally; } set { _RInputOriginally = value; } }

    /// <summary>
    /// The input as it was first given; RebarInputOriginallyOld, OriginallyOld and
    /// OriginallyInputOld are the same value.
    /// </summary>
    public TA InputOriginallyOld { get { return _RInputOriginallyOldm; } set { _RInputOriginallyOldm = value; } }
    public TA RebarInputOriginallyOld { get { return _RInputOriginallyOldm; } set { _RInputOriginallyOldm = value; } }
    public TA OriginallyOld { get { return _RInputOriginallyOldm; } set { _RInputOriginallyOldm = value; } }
    public TA OriginallyInputOld { get { return _RInputOriginallyOldm; } set { _RInputOriginallyOldm = value; } }

    /// <summary>
    /// Rebar output; RebarOutput is the same value.
    /// </summary>
    public TB Output { get { return _tb; } set { _tb = value; } }
    public TB RebarOutput { get { return _tb; } set { _tb = value; } }

    public AccurateCollection RAccurate { get { return Collect; } set { Collect = value; } }

    /// <summary>
    /// A locked result is kept when the rebar is calculated again.
    /// </summary>
    public bool IsLocked { get { return _isLocked; } set { _isLocked = value; } }

    /// <summary>
    /// The current input with the output.
    /// </summary>
    public Once Current { get { return new Once(() => _ta, v => _ta = v, () => _tb, v => _tb = v); } }

    /// <summary>
    /// The input of the last calculation with the output.
    /// </summary>
    public Once LastOnce { get { return new Once(() => _RInputOriginally, v => _RInputOriginally = v, () => _tb, v => _tb = v); } }

    /// <summary>
    /// The input as first given with the output.
    /// </summary>
    public Once OriginallyOnce { get { return new Once(() => _RInputOriginallyOldm, v => _RInputOriginallyOldm = v, () => _tb, v => _tb = v); } }

    /// <summary>
    /// The rebar data tied to a property of the owner: RInput is the input, ROutput the output,
    /// RAccurate the accurate bars; other properties hold nothing here.
    /// </summary>
    public object this[ISegmentNeedRebarProperty property]
    {
        get
        {
            switch (property)
            {
                case ISegmentNeedRebarProperty.RInput: return _ta;
                case ISegmentNeedRebarProperty.ROutput: return _tb;
                case ISegmentNeedRebarProperty.RAccurate: return Collect;
                default: return null;
            }
        }
        set
        {
            switch (property)
            {
                case ISegmentNeedRebarProperty.RInput: _ta = (TA)value; break;
                case ISegmentNeedRebarProperty.ROutput: _tb = (TB)value; break;
                case ISegmentNeedRebarProperty.RAccurate: Collect = (AccurateCollection)value; break;
            }
        }
    }

    /// <summary>
    /// One input slot of the holder together with the output, read and written through.
    /// </summary>
    public sealed class Once
    {
        private readonly Func<TA> _getInput;
        private readonly Action<TA> _setInput;
        private readonly Func<TB> _getOutput;
        private readonly Action<TB> _setOutput;

        internal Once(Func<TA> getInput, Action<TA> setInput, Func<TB> getOutput, Action<TB> setOutput)
        {
            _getInput = getInput;
            _setInput = setInput;
            _getOutput = getOutput;
            _setOutput = setOutput;
        }

        public TA Input { get { return _getInput(); } set { _setInput(value); } }

        public TB Output { get { return _getOutput(); } set { _setOutput(value); } }
    }

    /// <summary>
    /// Type test used as a group filter; a null group or any other STGroup subtype returns false.
    /// </summary>
    private static bool IsSTCombin_RIn(STGroup p_obj)
    {
        return p_obj is STCombin_RIn;
    }

    private static bool IsSTCombin_ROut(STGroup p_obj)
    {
        return p_obj is STCombin_ROut;
    }
}
