/*
 * Declares a class that holds an XcCommenSqlTableDal field and exposes a table-existence check
 * returning bool, with a constructor taking two path strings.
 */
using RENLATIA.Rebar.UI.ElemData.Dal;

namespace RENLATIA.Rebar.UI.ElemData.Bll
{
    public class XcCommenSqlTableBll
    {

        /// <summary>
        /// Private instance field, so each XcCommenSqlTableBll keeps its own data-access object.
        /// </summary>
        private XcCommenSqlTableDal dal;
        /// <summary>
        /// Takes two separate path strings, matching the two path parameters of the
        /// XcCommenSqlTableDal constructor.
        /// </summary>
        public XcCommenSqlTableBll(string mbpath, string mxpath) {}

        /// <summary>
        /// 初始化的时候调用一次
        /// </summary>
        public bool CheckTableIsExist() { return false; }
    }
}
