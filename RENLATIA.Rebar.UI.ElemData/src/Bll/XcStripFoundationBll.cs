/*
 * Declares a subclass of XcBaseBll whose only member is a constructor taking a path string.
 */
using RENLATIA.Rebar.UI.ElemData.Dal;

namespace RENLATIA.Rebar.UI.ElemData.Bll
{
    public class XcStripFoundationBll : XcBaseBll
    {
        public XcStripFoundationBll(string path) {  }
    }
}
