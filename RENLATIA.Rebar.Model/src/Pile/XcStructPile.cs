using Autodesk.Revit.DB;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model.Pile
{
    ///<summary>
    /// 结构桩类
    ///</summary>
    public class XcStructPile : XcBasePile
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="element"></param>
        /// <param name="model"></param>
        public XcStructPile(Element element, XcUIPile model) : base(element, model)
        {
        }
    }
}
