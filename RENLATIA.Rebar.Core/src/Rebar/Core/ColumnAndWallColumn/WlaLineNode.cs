/*
 * Works out offsets for rebar shape data from the node's WLA and LAE properties. The constructor
 * keeps the node info and caches its ZWT and LAE values. The shape Execute derives a height from
 * the WLA property and the beam height, then measures the cage thickness. _r.DimensionIsSolid then
 * picks one of two ways to fill the inherited _dCorLeft and _dCorRight fields. Each list overload
 * runs the single-item overload on every element in order.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.CADTools.DataConvert;
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Rebar.XcElemUtils;
using RENLATIA.Common.Revit.XRebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Resources;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.ColumnAndWallColumn
{
    public class WlaLineNode : XcBaseNode, IXcNode
    {
        string _zwt;
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public WlaLineNode()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public WlaLineNode(XcNodeInfo nodeInfo)
        {
            // The node info is stored even when null, but every Execute reads
            // _nodeInfo.Properties, so a null here makes those calls throw.
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _zwt = _nodeInfo.GetNodeValue("ZWT");
                // _lae is the first argument of every Acd call below; it stays null when nodeInfo
                // is null.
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
            // 转换成线尝试
            var list = _nodeInfo.Properties.Where(o => o.Key == "WLA").ToList();
            // The first WLA property wins; with none, the text "LAN" is passed instead. Value is
            // cast with as, so an element that is not a FamilyInstance reaches GetBeamHeight as
            // null.
            var wla = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight(),
                list.Count() > 0 ? list.First().Value : "LAN");

            // Thickness is the greatest distance from data.Origin to any line minus the hoop
            // stirrup radius: lines at 250 and 400 with radius 6 give 394. Max throws if Lines is
            // empty.
            var thickness = data.Lines.Max(o => o.Distance(data.Origin)) - _hdv.HoopStirrupRadius();
            if (_r.DimensionIsSolid(data.Origin, data.VecZ, thickness, wla, _inValue, Convert.ToDouble(_len)))
            {
                // On this branch LengthOffset takes _dOffset, and each side gets its own Acd
                // index: 0 for left, 1 for right.
                data.LengthOffset = _dOffset;
                _dCorLeft = wla + Acd(_lae, 0);
                _dCorRight = wla + Acd(_lae, 1);
            }
            else
            {
                // On this branch both sides get the same Acd result, computed from _ovalue as an
                // integer and the thickness; data.LengthOffset keeps whatever value it already
                // had.
                _dCorLeft = wla + Acd(_lae, Convert.ToInt32(_ovalue), thickness);
                _dCorRight = wla + Acd(_lae, Convert.ToInt32(_ovalue), thickness);
            }
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // The corner fields are shared instance state, so after the loop they hold the values
            // from the last element only.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
