using System;

namespace RENLATIA.SydeTro.Rebar.R3D
{
    /// <summary>
    /// The picture of a bar's shape that a rebar group or a lofting list row shows.
    /// </summary>
    [Serializable]
    public class RImage
    {
    }
}
