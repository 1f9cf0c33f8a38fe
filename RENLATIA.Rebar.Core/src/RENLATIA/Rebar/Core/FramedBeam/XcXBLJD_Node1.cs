/*
 * Builds lower through-bar connection rebar for a beam from curve data through
 * CoreRebarMethod.SetSNodeRebar. When the result contains waist bars, it drops the upper bar from
 * the result before handing the list to the per-element store keyed by Uid.
 */
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.ReBar.Extensions;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 梁下部贯通筋连接点2
    /// </summary>
    public class XcXBLJD_Node1 : XcBaseNode, IXcNode
    {
        /// <summary>
        /// Substring that a curve's RacFromRebarName must contain to be used.
        /// </summary>
        private readonly string _wt;

        #region -------------------------------------- 节点执行 ----------------------------------------

        /// <summary>
        /// 梁下部贯通筋连接点2(处理单个数据)
        /// </summary>
        /// <param name="baseElem">框架梁</param>
        /// <param name="data">配筋数据</param>
        public void Execute(XcBaseElem baseElem, RalvoZaDataForCurve data)
        {
            // Wraps the single curve in a list and reuses the list overload.
            this.Execute(baseElem, new List<RalvoZaDataForCurve> { data });
        }

        /// <summary>
        /// 梁下部贯通筋连接点2(处理多个数据：cs-叠加)
        /// </summary>
        /// <param name="baseElem">框架梁</param>
        /// <param name="datas">配筋数据</param>
        public void Execute(XcBaseElem baseElem, List<RalvoZaDataForCurve> datas)
        {
            // Only the first curve whose name contains _wt is passed to SetSNodeRebar. With no
            // match, the one-item list holds null.
            IList<RalvoZaDataForShape> listResult = CoreRebarMethod.SetSNodeRebar(this, baseElem, null
                , f => new List<RalvoZaDataForCurve> { datas.FirstOrDefault(o => o.RacFromRebarName.Contains(this._wt)) });

            // 筛选结果
            if (listResult.Any(o => o.Name.Contains("腰筋")))
            {
                // Only the first shape named m_strBeamUpRebar is removed; any further ones stay in
                // the list.
                RalvoZaDataForShape upRebarData1
                    = listResult.FirstOrDefault(o => o.Name == XcCoreName.m_strBeamUpRebar);
                if (upRebarData1 != null)
                {
                    listResult.Remove(upRebarData1);
                }
            }

            // The filtered list is handed to the store under this beam's Uid.
            XgRebarLibHelper.AddOrUpdateSNodeRebarInfo(baseElem.Uid, listResult);
        }

        #endregion
    }
}
