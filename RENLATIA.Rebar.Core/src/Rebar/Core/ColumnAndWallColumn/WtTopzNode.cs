/*
 * Fills corner values for rebar shape data, using WT and LAE from the node. The constructor stores
 * the node info and caches both values. The shape Execute turns the first WT property into a
 * height and computes a thickness from the lines. If _r.DimensionIsSolid holds, the corners are
 * measured down from the highest end point of the lines. Otherwise both corners are built up from
 * the height plus one shared Acd result. The list overloads call the single-item overload for each
 * element.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Rebar.XcElemUtils;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Resources;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    /// <summary>
    /// 短柱纵筋
    /// </summary>
    public class WtTopzNode : XcBaseNode, IXcNode
    {
        string _wt;
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public WtTopzNode()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public WtTopzNode(XcNodeInfo nodeInfo)
        {
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _wt = _nodeInfo.GetNodeValue("WT");
                // _lae is the key input to every Acd call; both cached fields are left null when
                // nodeInfo is null.
                _lae = _nodeInfo.GetNodeValue("LAE");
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
            // The first WT property is used; "LAN" stands in when none exists.
            var wt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight(),
                list.Count() > 0 ? list.First().Value : "LAN");
            // The farthest line from data.Origin sets the thickness, reduced by the hoop stirrup
            // radius; Max throws on empty Lines.
            var thickness = data.Lines.Max(o => o.Distance(data.Origin)) - _hdv.HoopStirrupRadius();
            if (_r.DimensionIsSolid(data.Origin, data.VecZ, thickness, wt, _inValue, Convert.ToDouble(_len)))
            {
                data.LengthOffset = _dOffset;
                // max is the highest Z among the lines' second end points; e.g. with max 3000 and
                // Acd results of 500 and 600, left is 2500 and right 2400.
                var max = data.Lines.Max(o => o.GetEndPoint(1).Z);
                _dCorLeft = max - Acd(_lae, 0);
                // The right side uses Acd index 2 here, not 1 as on the other branch of sibling
                // nodes.
                _dCorRight = max - Acd(_lae, 2);
            }
            else
            {
                // These values are added to the height rather than subtracted from a Z, and
                // LengthOffset is left unchanged on this branch.
                _dCorLeft = wt + Acd(_lae, Convert.ToInt32(_ovalue), thickness);
                _dCorRight = wt + Acd(_lae, Convert.ToInt32(_ovalue), thickness);
            }
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Each call overwrites the corner fields, so only the last element's values remain
            // afterwards.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
