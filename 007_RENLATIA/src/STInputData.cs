using System;
using RENLATIA.SydeTro;
using RENLATIA.SydeTro.Rebar;
using RENLATIA.SydeTro.Specialized;

/// <summary>
/// Same constraints as STOutputData: Ta and Tb need public parameterless constructors and must
/// derive from BaseInput and BaseOutput.
/// </summary>
internal sealed class STInputData<Ta, Tb> where Ta : BaseInput, new() where Tb : BaseOutput, new()
{
    private Ta _RInputOriginally;

    private Ta _RInputOriginallyOld;

    private Tb _ROutput;

    private AccurateCollection accCollect;

    private ISegmentNeedRebar _Owner;

    private static Func<STGroup, bool> _funIsSTCombin_RIn;

    private static Func<STGroup, bool> _funIsSTCombin_ROut;

    /// <summary>
    /// Returns false for null or for any STGroup that is not an STCombin_RIn.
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
