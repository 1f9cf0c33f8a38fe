/*
 * Beam subclass adding no members to XcUIBaseBeam. Unlike the base, it declares a constructor
 * taking a Revit element, and XcUIBaseBeam.Get never produces instances of it.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     普通梁
    /// </summary>
    public class XcUIRecBeam : XcUIBaseBeam
    {
        public XcUIRecBeam()
        {
            throw new ApplicationException();
        }

        public XcUIRecBeam(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }
    }
}
