/*
 * Holds the rebar data of one owner segment: the current input, an earlier input and an older
 * input of type Ta, the output of type Tb, and an AccurateCollection. Each value is read and
 * written through its own property, and the indexer maps an ISegmentNeedRebarProperty onto the
 * same fields, so both routes see one value. The owner comes from the constructor. Two static
 * helpers test an STGroup's runtime type.
 */
using System;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Specialized;

internal sealed class STInputData<Ta, Tb> where Ta : BaseInput, new() where Tb : BaseOutput, new()
{
    private Ta _RInputOriginally;

    private Ta _RInputOriginallyOld;

    private Tb _ROutput;

    private AccurateCollection accCollect;

    private ISegmentNeedRebar _Owner;

    private Ta _RInput;

    private static Func<STGroup, bool> _funIsSTCombin_RIn;

    private static Func<STGroup, bool> _funIsSTCombin_ROut;

    public STInputData(ISegmentNeedRebar owner)
    {
        _Owner = owner;
    }

    /// <summary>
    /// Current rebar input.
    /// </summary>
    public Ta Input
    {
        get { return _RInput; }
        set { _RInput = value; }
    }

    public Ta InputOriginally
    {
        get { return _RInputOriginally; }
        set { _RInputOriginally = value; }
    }

    public Ta InputOriginallyOld
    {
        get { return _RInputOriginallyOld; }
        set { _RInputOriginallyOld = value; }
    }

    public Tb Output
    {
        get { return _ROutput; }
        set { _ROutput = value; }
    }

    public AccurateCollection RAccurate
    {
        get { return accCollect; }
        set { accCollect = value; }
    }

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
                case ISegmentNeedRebarProperty.RInput: return _RInput;
                case ISegmentNeedRebarProperty.ROutput: return _ROutput;
                case ISegmentNeedRebarProperty.RAccurate: return accCollect;
                default: return null;
            }
        }
        set
        {
            // Setting an unlisted property changes nothing and raises no error.
            switch (property)
            {
                // The cast throws InvalidCastException when value has the wrong type; null passes,
                // since Ta is a class.
                case ISegmentNeedRebarProperty.RInput: _RInput = (Ta)value; break;
                case ISegmentNeedRebarProperty.ROutput: _ROutput = (Tb)value; break;
                case ISegmentNeedRebarProperty.RAccurate: accCollect = (AccurateCollection)value; break;
            }
        }
    }

    /// <summary>
    /// True for STCombin_RIn or any subclass of it; null gives false.
    /// </summary>
    private static bool IsSTCombin_RIn(STGroup p_obj)
    {
        return p_obj is STCombin_RIn;
    }

    /// <summary>
    /// True for STCombin_ROut or any subclass of it; null gives false.
    /// </summary>
    private static bool IsSTCombin_ROut(STGroup p_obj)
    {
        return p_obj is STCombin_ROut;
    }
}
