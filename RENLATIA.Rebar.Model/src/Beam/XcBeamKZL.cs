/*
 * XcBaseBeam subclass whose constructors chain to the base's parameterless and single-Element
 * constructors, with no UI beam data passed.
 */
using Autodesk.Revit.DB;
using System;

namespace RENLATIA.Rebar.Model.Beam
{
    public class XcBeamKZL : XcBaseBeam
    {

        public XcBeamKZL():base()
        {
            throw new ApplicationException();
        }
        public XcBeamKZL(Element elem):base(elem)
        {
            throw new ApplicationException();
        }
    }
}
