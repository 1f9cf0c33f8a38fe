/*
 * Rebuilds the lapped short-bar pair across two adjacent beam elements when the first element's
 * stored shapes include both a left and a right bar. After clearing both elements, it sets the
 * pair's lap lengths from input LCXBLDJ1. A split value drops the hooks at the lap ends, while a
 * single value uses hook type NO90Hook. It labels the pair with _zmc and a matching bottom bar,
 * stores each bar per element, and places the upper bar by the active UI data type.
 */
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using static RENLATIA.Common.Revit.Model.Rebar.RalvoZaDataForShape;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 梁侧（下部钢筋）贯通短筋锚固点3
    /// </summary>
    public class UpperSideBarNode3: XcBaseNode
    {
        /// <summary>
        /// _zmc is the prefix combined with the matched bottom bar's HwNum.
        /// </summary>
        private readonly string _wt, _zmc;

        #region -------------------------------------- 节点执行 ----------------------------------------

        /// <summary>
        /// 梁侧（下部钢筋）贯通短筋锚固点3(处理多个数据)
        /// </summary>
        /// <param name="baseElem1">框架梁</param>
        /// <param name="baseElem2">框架梁</param>
        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            IXcNodeModel cActiveuiNodeModel = XcUINodeModelHelper.cActiveuiNodeModel;
            // Taken as an array before the deletes, so the shapes outlive the clear.
            RalvoZaDataForShape[] dataForShapes = XgRebarLibHelper.GetSNodeRebarInfo(baseElem1.Uid).ToArray();

            // The left/right check guarantees that zy and du are found; without both, nothing is
            // cleared or written.
            if (dataForShapes != null && dataForShapes.Length > 0
                && dataForShapes.Any(o => o.Name == XcCoreName.m_strLeftRebar)
                && dataForShapes.Any(o => o.Name == XcCoreName.m_strRightRebar))
            {
                base.DeleteSNodeRebarInfo(baseElem1);
                base.DeleteSNodeRebarInfo(baseElem2);

                RalvoZaDataForShape zy = dataForShapes.FirstOrDefault(o => o.Name == XcCoreName.m_strLeftRebar);
                RalvoZaDataForShape du = dataForShapes.FirstOrDefault(o => o.Name == XcCoreName.m_strRightRebar);
                RalvoZaDataForShape dy = dataForShapes.FirstOrDefault(o => o.Name == XcCoreName.m_strBeamUpRebar);

                string sLCXBLDJ1 = this.GetInputInfo(ADInputInfoType.成型长度, "LCXBLDJ1")?.Value;
                // "300/450" clears both hooks and sets LapS 300 and LapE 450. A single "400" sets
                // hook type NO90Hook on both ends with lap 400.
                string[] arr = sLCXBLDJ1.Split('/');
                if (arr.Length == 2)
                {
                    zy.HookS = null;
                    zy.LapS = double.Parse(arr[0]);
                    du.HookE = null;
                    du.LapE = double.Parse(arr[1]);
                }
                else
                {
                    zy.HookS = XcHookTypes.NO90Hook;
                    zy.LapS = double.Parse(sLCXBLDJ1);
                    du.HookE = XcHookTypes.NO90Hook;
                    du.LapE = double.Parse(sLCXBLDJ1);
                }
                // The bottom bar is sought among the first element's other rebars by its entity
                // id. _zmc "E" with HwNum "4" gives HwNum "E4" on all three shapes and appends
                // "+E4" to both names.
                RalvoZaDataForShape elemDu = XcQueryBeamElevationMethod.QueryRebarNameContainsId(baseElem1.BaseBottomBar.OtherRebars, baseElem1.BaseBottomBar.Entity.Id);
                if (elemDu != null)
                {
                    zy.HwNum = du.HwNum = this._zmc + elemDu.HwNum;
                    zy.BarName += "+" + this._zmc + elemDu.HwNum;
                    du.BarName += "+" + this._zmc + elemDu.HwNum;
                    elemDu.HwNum = zy.HwNum;
                    elemDu.BarName = zy.BarName;
                    base.AddOrUpdateSNodeRebarInfo(baseElem1.Uid, elemDu);
                }
                else
                {
                    // With no match the pair is labelled with _zmc alone.
                    zy.HwNum = du.HwNum = this._zmc;
                    zy.BarName += "+" + this._zmc;
                    du.BarName += "+" + this._zmc;
                }
                base.AddOrUpdateSNodeRebarInfo(baseElem1.Uid, zy);
                base.AddOrUpdateSNodeRebarInfo(baseElem2.Uid, du);
                // H_D places the upper bar on the first element and H_S on the second; other types
                // do not store it. The gate is any stored name containing 上部.
                switch (cActiveuiNodeModel.CurSelAD.type)
                {
                    case XcUIDataType.H_D:
                        if (dataForShapes.Any(o => o.Name.Contains("上部"))) { base.AddOrUpdateSNodeRebarInfo(baseElem1.Uid, dy); }
                        break;
                    case XcUIDataType.H_S:
                        if (dataForShapes.Any(o => o.Name.Contains("上部"))) { base.AddOrUpdateSNodeRebarInfo(baseElem2.Uid, dy); }
                        break;
                }
            }
        }

        #endregion
    }
}
