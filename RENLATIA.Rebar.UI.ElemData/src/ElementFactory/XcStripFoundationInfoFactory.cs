/*
 * IXcElemFactory implementation that holds a Revit element, an XcContext and an
 * XcUIStripFoundation model as fields. Create returns an XcUIBaseElem, with blnQuery defaulting to
 * true. It offers a parameterless constructor and one taking an element, and only those
 * constructors can set the readonly element and context.
 */
using System;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Dal;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;

namespace RENLATIA.Rebar.UI.ElemData.ElementFactory
{
    public class XcStripFoundationInfoFactory : IXcElemFactory
    {
        private readonly Autodesk.Revit.DB.Element _elem;
        private readonly XcContext _xcContext;
        private XcUIStripFoundation _xcUIStripFoundation;

        public XcStripFoundationInfoFactory()
        {
            throw new ApplicationException();
        }

        public XcStripFoundationInfoFactory(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        public XcUIBaseElem Create(bool blnQuery = true)
        {
            throw new ApplicationException();
        }
    }
}
