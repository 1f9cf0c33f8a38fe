using System;

namespace RENLATIA.SydeTro
{
    /// <summary>
    /// A bar whose section is a polygon; the polygon beam, column and brace derive from it.
    /// </summary>
    [Serializable]
    public class STBarOfPolygon : STBar
    {
    }
}
