/*
 * IXcElemFactory implementation built from one Revit Element; it keeps an XcContext and an
 * XcUICushionCap model in fields, and Create returns an XcUIBaseElem, with blnQuery defaulting to
 * true.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;

namespace RENLATIA.Rebar.UI.ElemData.ElementFactory
{
    public class XcCushionCapInfoFactory : IXcElemFactory
    {
        private readonly Element _elem;
        private readonly Sqlite3.XcContext _xcContext;
        private Model.XcUICushionCap _xcUICushionCap;

        public XcCushionCapInfoFactory(Element elem)
        {
            throw new ApplicationException();
        }

        public Model.XcUIBaseElem Create(bool blnQuery = true)
        {
            throw new ApplicationException();
        }
    }
}
