/*
 * Fills the left and right corner values for rebar shape data from the node's WT and LAE
 * properties. The constructor keeps the node info and caches WT and LAE. The shape Execute derives
 * a height from the first WT property and the beam height, then measures the cage thickness from
 * the lines. A check through _r.DimensionIsSolid decides whether the two sides get distinct Acd
 * results or one shared result. The list overloads apply the single-item overload to each element
 * in turn.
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
    public class WtTopzLineNode : XcBaseNode, IXcNode
    {
        string _wt;
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public WtTopzLineNode()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public WtTopzLineNode(XcNodeInfo nodeInfo)
        {
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _wt = _nodeInfo.GetNodeValue("WT");
                // _lae drives all Acd calls in the shape Execute; it stays null if nodeInfo is
                // null.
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
            // When no property is keyed WT, "LAN" is passed instead; the beam height comes from
            // Value cast with as, which yields null for a non-FamilyInstance.
            var wt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight(),
               list.Count() > 0 ? list.First().Value : "LAN");
            // Example: lines at 300 and 450 from the origin and a radius of 5 give a thickness of
            // 445.
            var thickness = data.Lines.Max(o => o.Distance(data.Origin)) - _hdv.HoopStirrupRadius();
            if (_r.DimensionIsSolid(data.Origin, data.VecZ, thickness, wt, _inValue, Convert.ToDouble(_len)))
            {
                // Solid case: LengthOffset becomes _dOffset and the sides differ only in the Acd
                // index, 0 for left and 1 for right.
                data.LengthOffset = _dOffset;
                _dCorLeft = wt + Acd(_lae, 0);
                _dCorRight = wt + Acd(_lae, 1);
            }
            else
            {
                // Non-solid case: both corners get the same sum, and LengthOffset is not touched.
                _dCorLeft = wt + Acd(_lae, Convert.ToInt32(_ovalue), thickness);
                _dCorRight = wt + Acd(_lae, Convert.ToInt32(_ovalue), thickness);
            }
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Because _dCorLeft and _dCorRight are shared fields, after the loop they reflect only
            // the last element.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
