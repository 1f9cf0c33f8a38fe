/*
 * An always-non-empty slab rebar context whose Clear does nothing; OnlyEdge is a plain flag for
 * users of the context.
 */
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Rebar.Outline;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Floor
{
    public class STFloorCRectContext : Rebar.BaseContext
    {
        public bool OnlyEdge { get; set; }

        public override bool IsEmpby
        {
            get { return false; }
        }

        public override void Clear()
        {

        }
    }
}
