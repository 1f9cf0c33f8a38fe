/*
 * IXcElemFactory implementation whose model field is typed XcUIBaseColumnCap and which also holds
 * a Revit element and an XcContext. Create returns an XcUIBaseElem, with blnQuery defaulting to
 * true. It is constructible with no arguments or from an Element.
 */
using Autodesk.Revit.DB;
using System;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Dal;

namespace RENLATIA.Rebar.UI.ElemData.ElementFactory
{
    public class XcUIColumnCapFactory : IXcElemFactory
    {
        private readonly Autodesk.Revit.DB.Element _elem;
        private XcUIBaseColumnCap _xcUiColumnCap;
        private readonly XcContext _xcContext;

        public XcUIColumnCapFactory()
        {
            throw new ApplicationException();
        }

        public XcUIColumnCapFactory(Element elem)
        {
            throw new ApplicationException();
        }

        public XcUIBaseElem Create(bool blnQuery = true)
        {
            throw new ApplicationException();
        }
    }
}
