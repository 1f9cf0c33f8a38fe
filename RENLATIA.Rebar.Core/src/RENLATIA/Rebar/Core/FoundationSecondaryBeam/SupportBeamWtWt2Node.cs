/*
 * Sets UseStirrupOrTieRebar on beam rebar shapes based on the element's support data, then passes
 * the element to the base node processing. Every overload ends in base.Execute(baseElem), and the
 * curve overloads do nothing more. In the shape overloads, m_strBeamUpRebar and m_strBeamDownRebar
 * get 0 when UseStull is HasRebar or 1 otherwise, and the left and right bars get 2. The WT and
 * WT2 factor values and the support type are stored once by the constructor.
 */
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Struct.XCTZSuppotDataBulider;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Rebar.Core.FoundationSecondaryBeam
{
    /// <summary>
    /// IXcNode node with single-item and list overloads for both curve and shape rebar data.
    /// </summary>
    class SupportBeamWtWt2Node : XcBaseNode, IXcNode
    {
        #region 字段
        /// <summary>
        /// _wt and _wt2 take the Values of the first factors keyed "WT" and "WT2". The
        /// parameterless constructor leaves them and _supportType null.
        /// </summary>
        private readonly string _wt;
        private readonly string _wt2;
        /// <summary>
        /// 支座类型
        /// </summary>
        private readonly string _supportType;
        #endregion
        #region 构造函数
        /// <summary>
        /// 公共构造函数
        /// </summary>
        public SupportBeamWtWt2Node() : base()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="nodeInfo">节点信息</param>
        /// <param name="supportType">支座类型</param>
        public SupportBeamWtWt2Node(XcNodeInfo nodeInfo, string supportType) :
            base(nodeInfo)
        {
            this._wt = nodeInfo.Factors.FirstOrDefault(a => a.Key == "WT").Value;
            this._wt2 = nodeInfo.Factors.FirstOrDefault(a => a.Key == "WT2").Value;
            this._supportType = supportType;
        }
        #endregion
        #region 方法
        /// <summary>
        /// 节点执行
        /// </summary>
        /// <param name="baseElem">构件对象</param>
        /// <param name="data">可生成Revit钢筋的对象</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // The curve data is neither read nor changed. Only the element goes to the base
            // processing.
            base.Execute(baseElem);
        }
        /// <summary>
        /// 节点执行
        /// </summary>
        /// <param name="baseElem">构件对象</param>
        /// <param name="datas">可生成Revit钢筋的对象集合</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            base.Execute(baseElem);
        }
        /// <summary>
        /// 节点执行
        /// </summary>
        /// <param name="baseElem">构件对象</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data)
        {
            // ForStruct must be an XcS_XC_Support_Data01. Otherwise baseStruct is null, and the
            // UseStull read throws NullReferenceException.
            var baseStruct = baseElem.ForStruct as XcS_XC_Support_Data01;
            int useStull = baseStruct.UseStull == XbEnumHasStirrupOrRebar.HasRebar ? 0 : 1;
            // Example: UseStull HasRebar gives a m_strBeamDownRebar shape 0. A shape with any
            // other name, such as m_strRightRebar, gets 2.
            data.UseStirrupOrTieRebar =
                (data.Name == XcCoreName.m_strBeamUpRebar ||
                data.Name == XcCoreName.m_strBeamDownRebar) ?
                useStull : 2;
            // base.Execute receives the element only; data is updated before it.
            base.Execute(baseElem);
        }
        /// <summary>
        /// 节点执行
        /// </summary>
        /// <param name="baseElem">构件对象</param>
        /// <param name="datas">可生成Revit钢筋的对象集合</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            var baseStruct = baseElem.ForStruct as XcS_XC_Support_Data01;
            int useStull = baseStruct.UseStull == XbEnumHasStirrupOrRebar.HasRebar ? 0 : 1;
            // Only the four named kinds are written. Other names keep their prior flag, unlike the
            // single-item overload, which sets 2 for them. ToList fixes each match set before
            // ForEach assigns.
            datas.Where(a => a.Name == XcCoreName.m_strBeamUpRebar ||
                a.Name == XcCoreName.m_strBeamDownRebar).
                ToList().ForEach(a => a.UseStirrupOrTieRebar = useStull);
            datas.Where(a => a.Name == XcCoreName.m_strLeftRebar).ToList().
                ForEach(a => a.UseStirrupOrTieRebar = 2);
            datas.Where(a => a.Name == XcCoreName.m_strRightRebar).ToList().
                ForEach(a => a.UseStirrupOrTieRebar = 2);
            base.Execute(baseElem);
        }
        #endregion
    }
}
