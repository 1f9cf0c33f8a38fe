/*
 * Column subclass of XcUIBaseColumn with no members of its own. It declares a constructor from a
 * Revit element and a parameterless one, and every rebar, level and section field comes from the
 * base.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Dal;

namespace RENLATIA.Rebar.UI.ElemData.Model
{
    /// <summary>
    ///     XC-普通柱模型属性
    /// </summary>
    public class XcUIRecColumn : XcUIBaseColumn
    {
        public XcUIRecColumn(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        public XcUIRecColumn()
        {
            throw new ApplicationException();
        }
    }
}
