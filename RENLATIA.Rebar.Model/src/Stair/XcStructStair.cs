using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.Stair
{
    /// <summary>
    /// 钢筋算量结构楼梯类
    /// </summary>
    public class XcStructStair : XcBaseStair
    {
        /// <summary>
        /// 钢筋算量结构楼梯类的构造函数
        /// </summary>
        /// <param name="element">楼梯图元</param>
        public XcStructStair(Element element) : base(element)
        {
        }
    }
}
