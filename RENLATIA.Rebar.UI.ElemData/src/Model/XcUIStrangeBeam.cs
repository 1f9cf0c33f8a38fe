/*
 * Beam subclass adding only a SecShape string to XcUIBaseBeam's fields; it declares a
 * parameterless constructor only.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     异形梁
    /// </summary>
    public class XcUIStrangeBeam : XcUIBaseBeam
    {
        public XcUIStrangeBeam()
        {
            throw new ApplicationException();
        }

        public string SecShape { get; set; }
    }
}
