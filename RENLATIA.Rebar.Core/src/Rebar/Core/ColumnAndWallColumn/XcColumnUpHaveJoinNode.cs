/*
 * Upper-column node handler built on XcBaseNode that implements IXcNode's four Execute overloads,
 * one each for a single or listed shape or curve rebar datum. Every body is empty, so calling any
 * overload leaves baseElem and the data unchanged.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 连接到楼层板
    /// </summary>
    public class XcColumnUpHaveJoinNode : XcBaseNode, IXcNode
    {
        public XcColumnUpHaveJoinNode() : base()
        {
            
        }
        /// <summary>
        /// Forwards nodeInfo to the XcBaseNode constructor; the parameterless constructor calls the
        /// base default instead.
        /// </summary>
        public XcColumnUpHaveJoinNode(XcNodeInfo nodeInfo) : base(nodeInfo)
        {
            
        }
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
        }
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {

        }
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
        }
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
        }
    }
}
