/*
 * Computes extension lengths from the node's WLA and LAE values for curve and shape rebar data.
 * The constructor stores the node info and caches both values. Each single-item overload takes the
 * first WLA property, or "LAN" when there is none, together with the beam height, and passes them
 * to _p.CalculatedHeight. From that height it subtracts the fixed 295 and adds an Acd result. The
 * curve overload writes to data.LengthOffset, the shape overload to the inherited _dCorLeft and
 * _dCorRight fields, and the list overloads forward each element in turn.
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
    public class XcDCZZ_Node4 : XcBaseNode, IXcNode
    {
        /// <summary>
        /// _wla is cached but Execute reads WLA again from Properties; both fields are null when
        /// nodeInfo is null.
        /// </summary>
        string _wla;
        string _lae;

        /// <summary>
        /// 空构造函数。无实际意义
        /// </summary>
        public XcDCZZ_Node4()
        {

        }

        /// <summary>
        /// 带参构造函数。实际构造属性参数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public XcDCZZ_Node4(XcNodeInfo nodeInfo)
        {
            // The node info is kept even if null, but Execute needs it non-null because it reads
            // _nodeInfo.Properties.
            _nodeInfo = nodeInfo;
            if (null != _nodeInfo)
            {
                _wla = _nodeInfo.GetNodeValue("WLA");
                _lae = _nodeInfo.GetNodeValue("LAE");
            }
        }

        /// <summary>
        /// 计算单个单条线的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "WLA").ToList();
            // Value is cast with as, so an element that is not a FamilyInstance reaches
            // GetBeamHeight as null.
            var wla = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight()
                , list.Count() > 0 ? list.First().Value : "LAN");
            // 纵向梁上入梁内长度为：梁式200-（梁保护层25+梁箍筋10+梁纵筋**+纵筋直径/2）+锚固LAE 
            // 计算需要延伸的长度 
            data.LengthOffset = Convert.ToDouble(wla) - 295 + Acd(_lae);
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
            // ForEach mutates each element through the shared reference, which is why the list
            // must not be replaced by a filtered copy.
            datas.ForEach(o => Execute(baseElem, o));
        }

        /// <summary>
        /// 计算单个异型的纵筋
        /// </summary>
        /// <param name="data"></param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            var list = _nodeInfo.Properties.Where(o => o.Key == "WLA").ToList();
            // The shape overload repeats the lookup; it writes only the corner fields, never data.
            var wla = _p.CalculatedHeight((baseElem.Value as FamilyInstance).GetBeamHeight()
                , list.Count() > 0 ? list.First().Value : "LAN");
            // Worked example: wla 800 and an Acd(_lae, 0) result of 500 give 800 − 295 + 500 =
            // 1005 for the left corner.
            _dCorLeft = Convert.ToDouble(wla) - 295 + Acd(_lae, 0);
            // The right corner differs from the left only by passing Acd index 1.
            _dCorRight = Convert.ToDouble(wla) - 295 + Acd(_lae, 1);
        }

        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Each pass overwrites the shared corner fields, so they end with the last element's
            // values.
            datas.ForEach(o => Execute(baseElem, o));
        }
    }
}
