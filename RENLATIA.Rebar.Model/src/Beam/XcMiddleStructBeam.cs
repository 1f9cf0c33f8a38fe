using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Beam;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量中间结构梁类
    /// </summary>
    public class XcMiddleStructBeam : XcBaseBeam
    {
        /// <summary>
        /// 钢筋算量中间结构梁类的构造函数
        /// </summary>
        /// <param name="elem">当前梁</param>
        public XcMiddleStructBeam(Element elem) : base(elem)
        {
        }
    }
}
