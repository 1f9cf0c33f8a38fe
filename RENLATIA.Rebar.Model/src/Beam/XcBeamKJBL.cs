/*
 * XcBaseBeam subclass whose Element constructor passes null as the base's XcUIBaseBeam, so the
 * base gets no UI beam data.
 */
using Autodesk.Revit.DB;
using System;

namespace RENLATIA.Rebar.Model.Beam
{
    public class XcBeamKJBL : XcBaseBeam
    {
        public XcBeamKJBL()
        {
            throw new ApplicationException();
        }
        public XcBeamKJBL(Element elem) : base(elem, null)
        {
            throw new ApplicationException();
        }
    }
}
