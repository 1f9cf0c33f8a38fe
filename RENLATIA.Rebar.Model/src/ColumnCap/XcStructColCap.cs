using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.ColumnCap;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量结构柱帽类
    /// </summary>
    public class XcStructColCap : XcBaseColumnCap
    {
        /// <summary>
        /// 钢筋算量结构柱帽类的构造函数
        /// </summary>
        /// <param name="element">当前柱帽</param>
        /// <param name="model">柱帽的界面数据</param>
        public XcStructColCap(Element element, XcUIBaseColumnCap model) : base(element, model)
        {
        }
    }
}
