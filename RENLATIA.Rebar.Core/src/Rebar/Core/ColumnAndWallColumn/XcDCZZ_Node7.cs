/*
 * Computes extension lengths for rebar from the node's WT and LAE values, for curve and shape
 * data. The constructor stores the node info and caches WT and LAE. Each single-item overload
 * turns the first WT property, or "LAN" when there is none, plus the beam height into a height via
 * _p.CalculatedHeight. It then adds an Acd result. Curve data gets the sum in LengthOffset, while
 * shape data leaves its result in the inherited _dCorLeft and _dCorRight fields. The list
 * overloads forward each element to the matching single-item overload.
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
    public class XcDCZZ_Node7 : XcBaseNode, IXcNode
    {
        string _wt;
        /// <summary>
        /// _lae feeds every Acd call; both fields stay null when nodeInfo is null, and Execute
        /// reads WT from Properties rather than _wt.
        /// </summary>
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public XcDCZZ_Node7()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public XcDCZZ_Node7(XcNodeInfo nodeInfo)
        {
            // The node info is stored even when null, yet every Execute needs it because it reads
            // _nodeInfo.Properties.
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _wt = _nodeInfo.GetNodeValue("WT");
                _lae = _nodeInfo.GetNodeValue("LAE");
            }
        }

        /// <summary>
        /// 计算单个单条线的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "WT").ToList();
            // If several WT entries exist the first wins; for example, a height of 900 plus an Acd
            // result of 300 gives a LengthOffset of 1200.
            var wt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight()
                , list.Count() > 0 ? list.First().Value : "LAN");
            // 纵向另断入梁内长度为：梁-梁保护层-梁箍筋直径-梁纵筋直径/2+纵筋直径/2+锚固 
            // 计算需要延伸的长度
            data.LengthOffset = wt + Acd(_lae);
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
            // Each element is modified in place through the caller's list reference.
            datas.ForEach(o => Execute(baseElem, o));
        }

        /// <summary>
        /// 计算单个异型的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "WT").ToList();
            // Value is cast with as, so a non-FamilyInstance element reaches GetBeamHeight as
            // null.
            var wt = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight(),
               list.Count() > 0 ? list.First().Value : "LAN");
            // The two sides share the height and differ only in the Acd index: 0 for left, 1 for
            // right.
            _dCorLeft = wt + Acd(_lae, 0);
            _dCorRight = wt + Acd(_lae, 1);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // The corner fields are shared across iterations, so they end up holding the last
            // element's values.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
