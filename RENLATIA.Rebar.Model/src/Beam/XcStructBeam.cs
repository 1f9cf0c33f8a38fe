using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量结构梁类
    /// </summary>
    public class XcStructBeam : XcBaseBeam
    {
        /// <summary>
        /// 钢筋算量结构梁类的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcStructBeam(Element elem) : base(elem)
        {
        }
    }
}
