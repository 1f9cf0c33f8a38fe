/*
 * IXcElemFactory implementation that holds a Revit element, an XcContext and an XcUIIndependent
 * model as fields. Create returns an XcUIBaseElem, with blnQuery defaulting to true. A
 * parameterless constructor sits beside the one taking an element, and the element and context are
 * readonly, so only the constructors can set them.
 */
using System;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Dal;

namespace RENLATIA.Rebar.UI.ElemData.ElementFactory
{
    public class XcIndependentInfoFactory : IXcElemFactory
    {
        private readonly Autodesk.Revit.DB.Element _elem;
        private readonly XcContext _xcContext;
        private XcUIIndependent _xcUiIndependent;

        public XcIndependentInfoFactory()
        {
            throw new ApplicationException();
        }

        public XcIndependentInfoFactory(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        public XcUIBaseElem Create(bool blnQuery = true)
        {
            throw new ApplicationException();
        }
    }
}
