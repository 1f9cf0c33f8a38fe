/*
 * Raft slab rebar model built on XcBaseSlab. It adds X and Y centre rebar and side rebar settings
 * as text, plus support elements, calculation and node settings. It also keeps a name-to-number
 * dictionary for expressions, a lower-slab flag and a height offset. The constructor passes the
 * element to the base class and also keeps it in CurrentElement; every other member is left for
 * callers to fill in.
 */
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Rebar.Model.Slab;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Common;

namespace RENLATIA.Rebar.Model.RaftSlab
{
    ///<summary>
    /// 筏板钢筋模型类
    ///</summary>
    public class XcRaftSlab : XcBaseSlab
    {
        /// <summary>
        /// Centre rebar settings as text, one for each plan direction.
        /// </summary>
        public string XCenterRebar { get; set; }
        public string YCenterRebar { get; set; }
        /// <summary>
        /// 梁筏板侧面钢筋
        /// </summary>
        public string SideRebar { get; set; }

        public bool IsBeamRaftSlab { get; }

        /// <summary>
        /// 筏板支座集合元素
        /// </summary>
        public List<Element> SupportElements { get; set; }

        /// <summary>
        /// 当前筏板元素
        /// </summary>
        public Element CurrentElement { get; set; }

        /// <summary>
        /// 筏板基础属性
        /// </summary>
        public XcCalBase CalBase { get; set; }

        /// <summary>
        /// 筏板节点属性
        /// </summary>
        public XcNodeBase NodeBase { get; set; }

        /// <summary>
        /// 筏板参数集合
        /// </summary>
        public Dictionary<string, double> DicForExepression { get; set; }

        /// <summary>
        /// 筏板是否是筏板下角筋
        /// </summary>
        public bool IsLowerRaftSlab { get; set; }

        /// <summary>
        /// 筏板层高偏移
        /// </summary>
        public double RaftSlabHeightOffset { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public XcRaftSlab(Element elem) : base(elem)
        {
            // The same element goes to the base constructor and is kept here too, so this class
            // can reach it directly.
            CurrentElement = elem;
        }

        /// <summary>
        /// Resolves an ElementId through the inherited Doc, so Doc must already be set when this is
        /// called.
        /// </summary>
        private Element Element_GetElement(Autodesk.Revit.DB.ElementId o)
        {
            return Doc.GetElement(o);
        }
    }
}
