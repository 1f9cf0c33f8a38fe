using System;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Beam
{
    /// <summary>
    /// Rebar design input shared by the beams.
    /// </summary>
    [Serializable]
    public abstract class BeamRInput : BaseInput
    {
    }
}
