using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RENLATIA.Common.Revit.Model.Rebar
{
    /// <summary>
    /// Bar information grouped with the number of bays it covers.
    /// </summary>
    public class RalvoZaInfo
    {
        public List<RalvoZaGeo> RebarGeos { get; set; }

        /// <summary>
        /// BayNum goes together with RalvoZaGeo.Bay.
        /// </summary>
        public int BayNum { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RalvoZaInfo()
        {
            throw new System.ApplicationException();
        }
    }
}
