/*
 * IXcElemFactory implementation built from one Revit Element; it keeps an XcContext and an
 * XcUIPile model in fields, and Create returns an XcUIBaseElem, with blnQuery defaulting to true.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData.ElementFactory
{
    public class XcPileInfoFactory : IXcElemFactory
    {
        private readonly Element _elem;
        private readonly Sqlite3.XcContext _xcContext;
        private Model.XcUIPile _xcUIPile;

        public XcPileInfoFactory(Element elem)
        {
            throw new ApplicationException();
        }

        public Model.XcUIBaseElem Create(bool blnQuery = true)
        {
            throw new ApplicationException();
        }
    }
}
