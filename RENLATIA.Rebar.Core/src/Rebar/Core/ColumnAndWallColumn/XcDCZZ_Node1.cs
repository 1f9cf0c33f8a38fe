/*
 * Computes extension lengths for rebar from the node's ZWT and LAE values, for both single-curve
 * and shape data. The constructor stores the node info and caches ZWT and LAE. Both single-item
 * overloads look up the first ZWT property and pass it, with the beam height, to
 * _p.CalculatedHeight. The curve overload writes the sum with Acd(_lae) to data.LengthOffset. The
 * shape overload writes into the inherited _dCorLeft and _dCorRight fields instead, and each list
 * overload forwards every element to its single-item counterpart.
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
    public class XcDCZZ_Node1 : XcBaseNode, IXcNode
    {
        string _zwt;
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public XcDCZZ_Node1()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public XcDCZZ_Node1(XcNodeInfo nodeInfo)
        {
            // A null nodeInfo is stored as is; every Execute dereferences _nodeInfo.Properties and
            // would then throw.
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _zwt = _nodeInfo.GetNodeValue("ZWT");
                // _lae is the only Acd input in this class; _zwt is cached but Execute reads ZWT
                // from Properties instead.
                _lae = _nodeInfo.GetNodeValue("LAE");
            }
        }

        /// <summary>
        /// 计算单个单条线的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "ZWT").ToList();

            // With no ZWT property the text "LAN" is passed; with duplicates, the first wins.
            // Example: a height of 700 and an Acd result of 400 give a LengthOffset of 1100.
            var zwt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight()
                , list.Count() > 0 ? list.First().Value : "LAN");
            // 纵向梁上入梁内长度为：梁-梁保护层-梁箍筋直径-梁纵筋直径/2+纵筋直径/2+锚固 
            // 计算需要延伸的长度
            data.LengthOffset = zwt + Acd(_lae);
        }

        /// <summary>
        /// 计算多个线条的纵筋
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            // Each element is changed in place through the same list reference.
            datas.ForEach(o => Execute(baseElem,o));
        }

        /// <summary>
        /// 计算单个异型的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem,RalvoZaDataForShape data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "ZWT").ToList();


            // Same height lookup as the curve overload, but data itself is never written here;
            // results go to the shared corner fields.
            var zwt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight()
                , list.Count() > 0 ? list.First().Value : "LAN");
            _dCorLeft = zwt + Acd(_lae,0);
            // Acd index 0 feeds the left corner and 1 the right; both start from the same height.
            _dCorRight = zwt + Acd(_lae,1);
        }

        public void Execute(XcBaseElem baseElem,List<RalvoZaDataForShape> datas)
        {
            // Since the corner fields are shared, only the last element's values survive the loop.
            datas.ForEach(o => Execute(baseElem,o));
        }
    }
}
