/*
 * Declares an XcBaseDal subclass that overrides the batch Insert and GetModel(int) members, with
 * private table check and creation helpers.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Dal
{
    public class XcIndependentInfoDal : XcBaseDal
    {

        private void CheckTableIsExist(string tabledName) { }
        private void CreateTable() { }

        /// <summary>
        /// Overrides the base member, so a call through an XcBaseDal reference dispatches here; the
        /// int result is this override's return value.
        /// </summary>
        public override int Insert(List<XcUIBaseElem> lstModel) { return 0; }
        public override XcUIBaseElem GetModel(int id) { return null; }
    }
}
