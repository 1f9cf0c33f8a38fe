using System;
using RENLATIA.SydeTro.Rebar;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// Rebar design input of the wall column.
    /// </summary>
    [Serializable]
    public class STWallColumnRIn : BaseInput
    {
    }
}
