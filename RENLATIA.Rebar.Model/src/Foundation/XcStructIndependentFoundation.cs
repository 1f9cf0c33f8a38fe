using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Model.Foundation
{
    ///<summary>
    /// 结构独基类
    ///</summary>
    public class XcStructIndependentFoundation : XcIndependentFoundation
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="elem"></param>
        public XcStructIndependentFoundation(Element elem) : base(elem)
        {
        }
    }
}
