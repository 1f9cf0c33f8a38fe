using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Rebar.UI.ViewModel;

namespace RENLATIA.Rebar.Model
{
    /// <summary>
    /// 钢筋算量结构板类
    /// </summary>
    public class XcStructSlab : XcSlab
    {
        /// <summary>
        /// 钢筋算量结构板类的构造函数
        /// </summary>
        /// <param name="elem">当前板</param>
        public XcStructSlab(Element elem) : base(elem)
        {
        }

        /// <summary>
        /// 钢筋算量结构板类的构造函数（射筋沿直线）
        /// </summary>
        public XcStructSlab(Element elem, Line line, SlabEmitModel model) : base(elem)
        {
        }

        /// <summary>
        /// 钢筋算量结构板类的构造函数（射筋沿圆弧）
        /// </summary>
        public XcStructSlab(Element elem, Arc arc, List<XYZ> arcPoints, SlabEmitModel model) : base(elem)
        {
        }
    }
}
