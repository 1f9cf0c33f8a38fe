/*
 * Beam attribute data access: the XcBaseBll methods bound to an XcBeamInfoDal for the given path.
 */
using RENLATIA.DBHelper;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class XcBeamInfoBll : XcBaseBll
    {
        public XcBeamInfoBll(string path)
        {
            dal = new XcBeamInfoDal(path);
        }
    }
}
