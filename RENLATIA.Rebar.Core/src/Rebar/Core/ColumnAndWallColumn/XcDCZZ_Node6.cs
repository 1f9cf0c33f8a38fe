/*
 * Computes extension lengths for rebar from the node's ZWT and LAE values, for curve data and for
 * shape data. The constructor stores the node info and caches ZWT and LAE. Each single-item
 * overload picks the first ZWT property, or "LAN" if there is none, and passes it with the beam
 * height to _p.CalculatedHeight. It then adds an Acd result based on _lae. Curve results land in
 * data.LengthOffset and shape results in the shared corner fields, while each list overload simply
 * calls the single-item version for every element.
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
    public class XcDCZZ_Node6 : XcBaseNode, IXcNode
    {
        string _zwt;
        /// <summary>
        /// _lae is the sole Acd input; both cached strings stay null when nodeInfo is null.
        /// </summary>
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public XcDCZZ_Node6()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public XcDCZZ_Node6(XcNodeInfo nodeInfo)
        {
            // Storing a null nodeInfo is allowed here, but any later Execute would throw on
            // _nodeInfo.Properties.
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _zwt = _nodeInfo.GetNodeValue("ZWT");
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
            // Duplicate ZWT entries are resolved by taking the first; e.g. a height of 650 plus an
            // Acd result of 420 yields a LengthOffset of 1070.
            var zwt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight(),
               list.Count() > 0 ? list.First().Value : "LAN");
            // 纵向梁上入梁内长度为：梁高-梁保护层-梁箍筋直径-梁纵筋直径/2+纵筋直径/2+锚固 
            // 计算需要延伸的长度
            data.LengthOffset = zwt + Acd(_lae);
        }

        /// <summary>
        /// 计算多个线条的纵筋
        /// 要注意的是这里的datas是一个引用，直接操作这个datas就可以
        /// 不要去在函数里面重新定义一个新的datas引用去操作，
        /// 比如 datas用Linq筛选了一新的引用，会导致主函数的datas赋值失败
        /// </summary>
        /// <param name="datas"></param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            // Elements are updated in place, so the caller's list reflects the offsets once this
            // returns.
            datas.ForEach(o => Execute(baseElem, o));
        }

        /// <summary>
        /// 计算单个异型的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "ZWT").ToList();
            // Value is cast with as; a non-FamilyInstance element reaches GetBeamHeight as null.
            var zwt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight()
                , list.Count() > 0 ? list.First().Value : "LAN");
            // Left uses Acd index 0 and right uses index 1, both added to the same height; data
            // itself is not modified.
            _dCorLeft = zwt + Acd(_lae, 0);
            _dCorRight = zwt + Acd(_lae, 1);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Only the last element's corner values remain in the shared fields after the loop.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
