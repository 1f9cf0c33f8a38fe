/*
 * IXcElemFactory implementation that can only be constructed from a Revit element. It keeps that
 * element and an XcContext in readonly fields, plus an assignable XcUIStairs model, and Create
 * returns an XcUIBaseElem, with blnQuery defaulting to true.
 */
using Autodesk.Revit.DB;
using System;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Sqlite3;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.ElemData.Dal;

namespace RENLATIA.Rebar.UI.ElemData.ElementFactory
{
    public class XcStairsInfoFactory : IXcElemFactory
    {
        private readonly Autodesk.Revit.DB.Element _elem;
        private readonly XcContext _xcContext;
        private XcUIStairs _xcUiStairs;

        public XcStairsInfoFactory(Autodesk.Revit.DB.Element elem)
        {
            throw new ApplicationException();
        }

        public XcUIBaseElem Create(bool blnQuery = true)
        {
            throw new ApplicationException();
        }
    }
}
