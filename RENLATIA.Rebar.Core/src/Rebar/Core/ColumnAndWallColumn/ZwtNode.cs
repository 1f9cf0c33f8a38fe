/*
 * Implements the node contract for curve and shape rebar data with a ZWT value cached from the
 * node info. Each list overload forwards every element to its single-item counterpart.
 */
using Autodesk.Revit.DB;

using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class ZwtNode : XcBaseNode, IXcNode
    {
        string _zwt;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public ZwtNode()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public ZwtNode(XcNodeInfo nodeInfo)
        {
            // The node info is kept even when null; _zwt is then left null.
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _zwt = _nodeInfo.GetNodeValue("ZWT");
            }
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            // Each element is passed in order to the single-curve overload.
            datas.ForEach(o => Execute(baseElem, o));
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Each element is passed in order to the single-shape overload.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
