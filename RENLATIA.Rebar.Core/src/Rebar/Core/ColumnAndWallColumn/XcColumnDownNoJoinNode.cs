/*
 * Lower-column node handler on XcBaseNode with IXcNode's four Execute overloads for shape or curve
 * data, single or listed. All bodies are empty. It declares no constructor, so only XcBaseNode's
 * parameterless one is reachable.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 拉通，在节点区域
    /// </summary>
    public class XcColumnDownNoJoinNode : XcBaseNode,IXcNode
    {
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {

        }
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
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
