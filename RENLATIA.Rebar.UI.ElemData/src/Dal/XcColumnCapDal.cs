/*
 * Data-access subclass of XcBaseDal. It overrides the base Insert, which takes a whole list of
 * XcUIBaseElem models in one call and returns an int, and GetModel, which returns one model for an
 * integer id. Of the remaining field and table helpers, only InserField is public.
 */
using System;
using System.Collections.Generic;
using RENLATIA.DBHelper;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Dal
{
    public class XcColumnCapDal : XcBaseDal
    {
        private void checkField(string fieldName)
        {
            throw new ApplicationException();
        }

        public void InserField(string column1)
        {
            throw new ApplicationException();
        }

        private void CheckTableIsExist(string tabledName)
        {
            throw new ApplicationException();
        }

        private void CreateTable()
        {
            throw new ApplicationException();
        }

        public override int Insert(List<Model.XcUIBaseElem> lstModel)
        {
            throw new ApplicationException();
        }

        public override XcUIBaseElem GetModel(int id)
        {
            throw new ApplicationException();
        }
    }
}
