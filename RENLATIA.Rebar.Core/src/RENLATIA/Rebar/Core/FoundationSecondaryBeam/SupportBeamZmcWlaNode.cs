/*
 * Assigns UseStirrupOrTieRebar values to beam rebar shapes from the element's support data and
 * then runs the base node processing on the element. The curve overloads only call base.Execute.
 * The shape overloads first give m_strBeamUpRebar and m_strBeamDownRebar 0 when UseStull is
 * HasRebar or 1 otherwise, and give the side bars 2. The ZMC and WLA factor values and the support
 * type are captured once at construction and are read-only afterwards.
 */
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Struct.XCTZSuppotDataBulider;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Core.FoundationSecondaryBeam
{
    /// <summary>
    /// IXcNode node with four Execute overloads, single and list, for curve and shape data.
    /// </summary>
    class SupportBeamZmcWlaNode : XcBaseNode, IXcNode
    {
        #region 字段
        /// <summary>
        /// _zmc and _wla hold the Values of the first factors keyed "ZMC" and "WLA". They, and
        /// _supportType, stay null with the parameterless constructor.
        /// </summary>
        private readonly string _zmc;
        private readonly string _wla;
        /// <summary>
        /// 支座类型
        /// </summary>
        private readonly string _supportType;
        #endregion
        #region 构造函数
        /// <summary>
        /// 公共构造函数
        /// </summary>
        public SupportBeamZmcWlaNode() : base()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="nodeInfo">节点信息</param>
        /// <param name="supportType">支座类型</param>
        public SupportBeamZmcWlaNode(XcNodeInfo nodeInfo, string supportType) :
            base(nodeInfo)
        {
            this._zmc = nodeInfo.Factors.FirstOrDefault(a => a.Key == "ZMC").Value;
            this._wla = nodeInfo.Factors.FirstOrDefault(a => a.Key == "WLA").Value;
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
            // The curve argument is ignored, and only the element reaches the base processing.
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
            // ForStruct must be XcS_XC_Support_Data01. Any other type makes baseStruct null, and
            // the next line throws NullReferenceException.
            var baseStruct = baseElem.ForStruct as XcS_XC_Support_Data01;
            int useStull = baseStruct.UseStull == XbEnumHasStirrupOrRebar.HasRebar ? 0 : 1;
            // Example: UseStull not HasRebar gives a m_strBeamUpRebar shape 1. A m_strLeftRebar
            // shape, or any other name, gets 2.
            data.UseStirrupOrTieRebar =
                (data.Name == XcCoreName.m_strBeamUpRebar ||
                data.Name == XcCoreName.m_strBeamDownRebar) ?
                useStull : 2;
            // data is set before the base call and is not passed to it.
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
            // In contrast to the single-item overload, names other than these four keep their
            // current flag. Only m_strLeftRebar and m_strRightRebar receive 2. ToList snapshots
            // each selection before ForEach writes.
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
