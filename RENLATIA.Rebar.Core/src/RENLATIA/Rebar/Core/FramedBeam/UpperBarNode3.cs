/*
 * Rebuilds the lapped short-bar pair between two adjacent beam elements from the shapes stored for
 * the first element. After clearing both elements' stored data, it gives the left and right bars
 * hook type NO90Hook and lap lengths from input LCXBLDJ1. It labels them with _zmc joined to a
 * matching bar found among the first element's other top rebars. It stores each bar on its own
 * element, and the upper bar goes to the side set by the active UI data type.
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
    public class UpperBarNode3: XcBaseNode
    {
        /// <summary>
        /// _zmc is the prefix put in front of the matched top bar's HwNum.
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
            IXcNodeModel iActiveNodeModel = XcUINodeModelHelper.cActiveuiNodeModel;
            // Copied to an array before the store is cleared below, so the shapes are still in
            // hand afterwards.
            RalvoZaDataForShape[] datasForShape = XgRebarLibHelper.GetSNodeRebarInfo(baseElem1.Uid).ToArray();

            if (datasForShape != null && datasForShape.Length > 0)
            {
                base.DeleteSNodeRebarInfo(baseElem1);
                base.DeleteSNodeRebarInfo(baseElem2);
                // The left and right bars are used without a null test, so both must be among the
                // stored shapes.
                RalvoZaDataForShape zy = datasForShape.FirstOrDefault(o => o.Name == XcCoreName.m_strLeftRebar);
                RalvoZaDataForShape du = datasForShape.FirstOrDefault(o => o.Name == XcCoreName.m_strRightRebar);
                RalvoZaDataForShape dy = datasForShape.FirstOrDefault(o => o.Name == XcCoreName.m_strBeamUpRebar);

                string sLCXBLDJ1 = this.GetInputInfo(ADInputInfoType.成型长度, "LCXBLDJ1")?.Value;
                // Two parts split on '/' set separate laps, e.g. "200/350" gives LapS 200 and LapE
                // 350. Otherwise the whole text is parsed once and used for both ends.
                string[] arr = sLCXBLDJ1.Split('/');
                if (arr.Length == 2)
                {
                    zy.HookS = XcHookTypes.NO90Hook;
                    zy.LapS = double.Parse(arr[0]);
                    du.HookE = XcHookTypes.NO90Hook;
                    du.LapE = double.Parse(arr[1]);
                }
                else
                {
                    zy.HookS = XcHookTypes.NO90Hook;
                    zy.LapS = double.Parse(sLCXBLDJ1);
                    du.HookE = XcHookTypes.NO90Hook;
                    du.LapE = double.Parse(sLCXBLDJ1);
                }
                // Unlike the bottom-bar variants, the match is searched among the top bar's other
                // rebars, using the top bar's entity id.
                RalvoZaDataForShape elem1 = XcQueryBeamElevationMethod.QueryRebarNameContainsId(baseElem1.BaseTopBar.OtherRebars, baseElem1.BaseTopBar.Entity.Id);
                if (elem1 != null)
                {
                    // _zmc "C" with HwNum "7" gives HwNum "C7" on both bars and on the matched
                    // shape, and "+C7" is appended to both names.
                    zy.HwNum = du.HwNum = this._zmc + elem1.HwNum;
                    zy.BarName += ("+" + this._zmc + elem1.HwNum);
                    du.BarName += ("+" + this._zmc + elem1.HwNum);
                    elem1.HwNum = zy.HwNum;
                    elem1.BarName = zy.BarName;
                    base.AddOrUpdateSNodeRebarInfo(baseElem1.Uid, elem1);
                }
                else
                {
                    // No match leaves the label as _zmc alone.
                    zy.HwNum = du.HwNum = this._zmc;
                    zy.BarName += ("+" + this._zmc);
                    du.BarName += ("+" + this._zmc);
                }

                base.AddOrUpdateSNodeRebarInfo(baseElem1.Uid, zy);
                base.AddOrUpdateSNodeRebarInfo(baseElem2.Uid, du);
                // H_D sends the upper bar to the first element and H_S to the second; other types
                // store no upper bar. The test looks for 上部 in any stored name.
                switch (iActiveNodeModel.CurSelAD.type)
                {
                    case XcUIDataType.H_D:
                        if (datasForShape.Any(o => o.Name.Contains("上部"))) { base.AddOrUpdateSNodeRebarInfo(baseElem1.Uid, dy); }
                        break;
                    case XcUIDataType.H_S:
                        if (datasForShape.Any(o => o.Name.Contains("上部"))) { base.AddOrUpdateSNodeRebarInfo(baseElem2.Uid, dy); }
                        break;
                }
            }
        }

        #endregion
    }
}
