/*
 * XcBaseBeam subclass with only an Element and XcUIBaseBeam constructor, which forwards both to
 * the base; it has no parameterless constructor.
 */
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;
using System;

namespace RENLATIA.Rebar.Model.Beam
{
    public class XcBeamQL : XcBaseBeam
    {
        public XcBeamQL(Element elem, XcUIBaseBeam uiBeamInfo) : base(elem, uiBeamInfo)
        {
            throw new ApplicationException();
        }
    }
}
