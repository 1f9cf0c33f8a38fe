/*
 * XcBaseBeam subclass whose Element constructor gives the base a null XcUIBaseBeam, so no UI beam
 * data reaches the base.
 */
using Autodesk.Revit.DB;
using System;

namespace RENLATIA.Rebar.Model.Beam
{
    public class XcBeamJZL : XcBaseBeam
    {

        public XcBeamJZL()
        {
            throw new ApplicationException();
        }
        public XcBeamJZL(Element elem) : base(elem, null)
        {
            throw new ApplicationException();
        }
    }
}
