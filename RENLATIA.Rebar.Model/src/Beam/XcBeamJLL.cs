/*
 * XcBaseBeam subclass with a parameterless constructor and one that hands a Revit Element and its
 * XcUIBaseBeam data to the base.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using System;

namespace RENLATIA.Rebar.Model.Beam
{
    public class XcBeamJLL : XcBaseBeam
    {

        public XcBeamJLL()
        {
            throw new ApplicationException();
        }
        public XcBeamJLL(Element elem, XcUIBaseBeam uiBeamInfo) : base(elem, uiBeamInfo)
        {
            throw new ApplicationException();
        }
    }
}
