/*
 * A hole fitting with a hole type and a node type; SizeString turns the hole type into a display
 * code.
 */
using System.ComponentModel;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Framework;
using RENLATIA.SydeTro.Material;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.SydeTro.Fitting
{
    public class STHole : STFitting
    {
        public STHoleType HoleType
        { get; set; }
        public STNodeType NodeType
        { get; set; }
        public string SizeString
        {
            get
            {
                // Each listed hole type gives its own enum name as text, and any other value gives
                // "". The result depends only on HoleType, not on any size.
                switch (this.HoleType)
                {
                    case STHoleType.CGK:
                        return "CGK";
                    case STHoleType.TGD:
                        return "TGD";
                    case STHoleType.JXD:
                        return "JXD";
                    case STHoleType.YJLDGD:
                        return "YJLDGD";
                    case STHoleType.ZGK:
                        return "ZGK";
                    default:
                        return "";
                }
            }
        }
        public override Category Category
        {
            get { return Category.Hole; }
        }
    }
}
