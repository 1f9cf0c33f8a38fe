using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 短柱纵筋
    /// </summary>
    public class XcDCZZ_Node5 : XcBaseNode, IXcNode
    {
        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public XcDCZZ_Node5()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public XcDCZZ_Node5(XcNodeInfo nodeInfo)
        {
            // Stores the node info but reads no property from it. Every Execute overload has an
            // empty body, so curve and shape data pass through unchanged.
            _nodeInfo = nodeInfo;
        }

        /// <summary>
        /// 计算单个单条线的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {

        }

        /// <summary>
        /// 计算多个线条的纵筋
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
        }

        /// <summary>
        /// 计算单个异型的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
        }

        /// <summary>
        /// Unlike the other nodes, the list overloads do not loop over their items.
        /// </summary>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
        }
    }
}
