using System.Collections.Generic;

namespace RENLATIA.Rebar.Core.WallService
{
    /// <summary>
    /// The bar parameters of a basement wall: one set a bar line (see
    /// CreateBsementWallACD.GetParameterInfo).
    /// </summary>
    public class XcWallFinalParameter
    {
        public List<XcFinalParameter> LstParameters { get; } = new List<XcFinalParameter>();
    }
}
