/*
 * Declares an XcBaseDal subclass with private table, field and creation helpers, a public
 * column-insert method, and overrides of batch Insert and GetModel(int).
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData.Dal
{
    public class XcPileInfoDal: XcBaseDal
    {
        /// <summary>
        /// 初始化的时候调用一次
        /// </summary>
        private void CheckTableIsExist(string tabledName) { }

        /// <summary>
        /// Private helper that takes a single field name and returns nothing.
        /// </summary>
        private void checkField(string fieldName) { }

        /// <summary>
        /// 插入一个列
        /// </summary>
        public void InserField(string column1) { }
        /// <summary>
        /// 创建表
        /// </summary>
        private void CreateTable() { }

        /// <summary>
        /// Overrides the base member, so a call through an XcBaseDal reference dispatches here; the
        /// int result is this override's return value.
        /// </summary>
        public override int Insert(List<XcUIBaseElem> lstModel) { return 0; }

        public override XcUIBaseElem GetModel(int id) { return null; }
    }
}
