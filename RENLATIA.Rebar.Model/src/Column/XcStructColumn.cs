using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Column;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量结构柱类
    /// </summary>
    public class XcStructColumn : XcBaseColumn
    {
        /// <summary>
        /// 钢筋算量结构柱类的构造函数（无界面设置）
        /// </summary>
        /// <param name="elem">当前柱</param>
        public XcStructColumn(Element elem) : base(elem, null)
        {
        }

        /// <summary>
        /// 钢筋算量结构柱类的构造函数
        /// </summary>
        /// <param name="elem">当前柱</param>
        /// <param name="myElem">柱子族的参数</param>
        public XcStructColumn(Element elem, XcUIBaseColumn myElem) : base(elem, myElem)
        {
        }
    }
}
