/*
 * Produces lap-splice rebar for a beam's side bars and keeps it in a per-element store keyed by
 * the element's Uid. The curve overloads build shapes through CoreRebarMethod.SetSNodeRebar and
 * hand the list to the store. The shape overloads read the stored list back, append a pair of side
 * bars built for a column or a wall support, and write the list again. Running the curve step
 * first therefore gives the shape step a list to add to.
 */
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.ReBar.Extensions;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 梁侧面纵筋搭接构造点1
    /// </summary>
    public class SupportBeamNode1: XcBaseNode , IXcNode
    {
        /// <summary>
        /// Substring that a curve's RacFromRebarName must contain to be picked.
        /// </summary>
        private readonly string _wt;
        /// <summary>
        /// Upper-cased and tested for the column marker m_strKZ; any text without that marker takes
        /// the wall branch.
        /// </summary>
        private readonly string _supportType;// 支座类型

        #region -------------------------------------- 节点执行 ----------------------------------------

        /// <summary>
        /// 梁侧面纵筋搭接构造点1(处理单个数据)
        /// </summary>
        /// <param name="baseElem">框架梁</param>
        /// <param name="data">配筋数据</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Wraps the single curve so both overloads share the list logic.
            this.Execute(baseElem, new List<RalvoZaDataForCurve> { data });
        }

        /// <summary>
        /// 梁侧面纵筋搭接构造点1（处理多个数据：cs-叠加）
        /// </summary>
        /// <param name="baseElem">框架梁</param>
        /// <param name="datas">配筋数据</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            // Only the first curve whose name contains _wt is passed on, in a one-item list. If
            // none matches, that list holds one null entry.
            IList<RalvoZaDataForShape> listResult
                = CoreRebarMethod.SetSNodeRebar(this, baseElem, null, f => new List<RalvoZaDataForCurve>{ datas.FirstOrDefault(o => o.RacFromRebarName.Contains(this._wt))});

            XgRebarLibHelper.AddOrUpdateSNodeRebarInfo(baseElem.Uid, listResult);
        }

        /// <summary>
        /// 梁侧面纵筋搭接构造点1(处理单个数据)
        /// </summary>
        /// <param name="baseElem">框架梁</param>
        /// <param name="data">配筋数据</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForShape data) { this.Execute(baseElem, new List<RalvoZaDataForShape> { data }); }

        /// <summary>
        /// 梁侧面纵筋搭接构造点1（处理多个数据：cs-叠加）
        /// </summary>
        /// <param name="baseElem">框架梁</param>
        /// <param name="datas">配筋数据</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForShape> datas)
        {
            // Starting from the stored shapes lets the side bars be added to earlier results
            // rather than replacing them.
            List<RalvoZaDataForShape> listResult = XgRebarLibHelper.GetSNodeRebarInfo(baseElem.Uid);
            // Only shapes named m_strBeamN reach the pair builders; every other name is left out.
            IEnumerable<RalvoZaDataForShape> data = datas.Where(o => o.Name == XcCoreName.m_strBeamN );

            if (this._supportType.ToUpper().Contains(XcCoreName.m_strKZ)) // 柱支座形式
            {
                RalvoZaDataForShape[] cs1 = CoreRebarMethod.KzCreata(baseElem, data);
                // The pair is appended only when the builder returns exactly two shapes. A result
                // of 0, 1 or 3 adds nothing, but the list is still written back unchanged.
                if (cs1.Length == 2) //找到匹配钢筋
                {
                    listResult.AddRange(cs1);
                }
            }
            else // 墙体支座形式
            {
                RalvoZaDataForShape[] cs = CoreRebarMethod.CZhzCreata(baseElem, data);
                if (cs.Length == 2) //找到匹配钢筋
                {
                    listResult.AddRange(cs);
                }
            }
            XgRebarLibHelper.AddOrUpdateSNodeRebarInfo(baseElem.Uid, listResult);
        }

        #endregion
    }
}
