using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量结构墙类
    /// </summary>
    public class XcStructWall : XcBaseWall
    {
        /// <summary>
        /// 钢筋算量结构墙类的构造函数
        /// </summary>
        /// <param name="elem">当前墙</param>
        public XcStructWall(Element elem) : base(elem)
        {
        }
    }
}
