using System;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Beam.Rect
{
    /// <summary>
    /// Rebar design input of the rectangular concrete beam.
    /// </summary>
    [Serializable]
    public class STBeamCRectRIn : RENLATIA.SydeTro.Beam.BeamRInput
    {
    }
}
