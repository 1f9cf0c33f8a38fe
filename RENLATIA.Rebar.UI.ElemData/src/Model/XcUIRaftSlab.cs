/*
 * Slab model extending XcUIBaseSlab with X and Y center rebar and side rebar strings; it is
 * constructible empty or from a Revit element.
 */
using System;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    public class XcUIRaftSlab : XcUIBaseSlab
    {
        public XcUIRaftSlab()
        {
            throw new ApplicationException();
        }

        public XcUIRaftSlab(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        public string XCenterRebar { get; set; }
        public string YCenterRebar { get; set; }
        public string RaftSideRebar { get; set; }
    }
}
