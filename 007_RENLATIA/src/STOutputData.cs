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

    private static Func<STGroup, bool> funIsSTCombin_RIn;

    private static Func<STGroup, bool> funIsSTCombin_ROut;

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
