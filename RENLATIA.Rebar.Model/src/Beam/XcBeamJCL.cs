/*
 * XcBaseBeam subclass with a parameterless constructor and one that passes a Revit Element and its
 * XcUIBaseBeam data straight to the base.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using System;

namespace RENLATIA.Rebar.Model.Beam
{
    public class XcBeamJCL : XcBaseBeam
    {
        public XcBeamJCL()
        {
            throw new ApplicationException();
        }
        public XcBeamJCL(Element elem, XcUIBaseBeam uiBeamInfo) : base(elem, uiBeamInfo)
        {
            throw new ApplicationException();
        }
    }
}
