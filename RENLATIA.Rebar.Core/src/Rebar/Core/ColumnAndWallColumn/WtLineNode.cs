/*
 * Sets the length offset of rebar shape data from the node's WT property. The constructor keeps
 * the node info and caches WT. The shape Execute turns the first WT property and the beam height
 * into a height through _p.CalculatedHeight, then measures thickness from the lines. It then
 * either copies _dOffset or adds an Acd result to that height. This node writes only
 * data.LengthOffset, never the corner fields.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Resources;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 短柱纵筋
    /// </summary>
    public class WtLineNode : XcBaseNode, IXcNode
    {
        string _wt;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public WtLineNode()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public WtLineNode(XcNodeInfo nodeInfo)
        {
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                // _wt is null when nodeInfo is null; Execute looks WT up again in Properties
                // rather than reading this field.
                _wt = _nodeInfo.GetNodeValue("WT");
            }
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            datas.ForEach(o => Execute(baseElem, o));
        }

        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "WT").ToList();
            // With no WT property the text "LAN" goes to _p.CalculatedHeight; with several, the
            // first one is used.
            var wt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight(),
                list.Count() > 0 ? list.First().Value : "LAN");
            // Farthest line distance from the origin less the hoop stirrup radius, e.g. 400 minus
            // 6 gives 394; an empty Lines collection makes Max throw.
            var thickness = data.Lines.Max(o => o.Distance(data.Origin)) - _hdv.HoopStirrupRadius();
            if (_r.DimensionIsSolid(data.Origin, data.VecZ, thickness, wt, _inValue, Convert.ToDouble(_len)))
            {
                data.LengthOffset = _dOffset;
            }
            else
            {
                // This branch passes _ovalue as the first Acd argument and _outValue as the
                // integer, with the thickness; for example, wt 600 plus an Acd result of 350 sets
                // LengthOffset to 950.
                data.LengthOffset = wt + Acd(_ovalue, Convert.ToInt32(_outValue), thickness);
            }
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Each element is updated in place, so the caller's list sees the new LengthOffset
            // values.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
