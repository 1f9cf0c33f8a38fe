using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.Core.WallService
{
    /// <summary>
    /// The bar parameters of one bar line of a basement wall: the bars read from the bar texts of
    /// its bar info, null where a text is no bar.
    /// </summary>
    public class XcFinalParameter
    {
        public XcFinalParameter(BasementWallRebar rebar)
        {
            OuterRebar = Read(rebar.strOuterRebar);
            InnerRebar = Read(rebar.strInnerRebar);
            HorRebar = Read(rebar.strHorRebar);
            LacingWire = Read(rebar.strLacingWire);
            AttachRebar = Read(rebar.strAttachRebar);
            TopRebar = Read(rebar.strTopRebar);
        }

        /// <summary>
        /// The outer vertical bars (外侧纵筋).
        /// </summary>
        public RalvoZaGeo OuterRebar { get; }

        /// <summary>
        /// The inner vertical bars (内侧纵筋).
        /// </summary>
        public RalvoZaGeo InnerRebar { get; }

        /// <summary>
        /// The horizontal bars (横向水平筋).
        /// </summary>
        public RalvoZaGeo HorRebar { get; }

        /// <summary>
        /// The ties (拉钩筋).
        /// </summary>
        public RalvoZaGeo LacingWire { get; }

        /// <summary>
        /// The strengthening bars (加固钢筋).
        /// </summary>
        public RalvoZaGeo AttachRebar { get; }

        /// <summary>
        /// The wall's top bars (墙的顶筋).
        /// </summary>
        public RalvoZaGeo TopRebar { get; }

        private static RalvoZaGeo Read(string text)
        {
            return XcRebarDataUtilitys.GetRebarGeo(text);
        }
    }
}
