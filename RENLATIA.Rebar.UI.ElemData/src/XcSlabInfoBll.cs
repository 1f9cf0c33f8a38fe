/*
 * Slab attribute data access: the XcBaseBll methods bound to an XcSlabInfoDal opened on strPath.
 */
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcSlabInfoBll : XcBaseBll
    {
        public XcSlabInfoBll(string strPath)
        {
            dal = new XcSlabInfoDal(strPath);
        }
    }
}
