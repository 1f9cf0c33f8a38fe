using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model.CushionCap
{
    ///<summary>
    /// 结构承台类
    ///</summary>
    public class XcStructCapInfo : XcBaseCushionCap
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="element"></param>
        /// <param name="model"></param>
        public XcStructCapInfo(Element element, XcUICushionCap model) : base(element, model)
        {
        }
    }
}
