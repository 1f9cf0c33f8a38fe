using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.RaftSlab;

namespace RENLATIA.Rebar.Model.Slab
{
    /// <summary>
    /// 钢筋算量结构筏板类
    /// </summary>
    public class XcStructRaftSlab : XcRaftSlab
    {
        /// <summary>
        /// 钢筋算量结构筏板类的构造函数
        /// </summary>
        /// <param name="elem">当前筏板</param>
        public XcStructRaftSlab(Element elem) : base(elem)
        {
        }
    }
}
