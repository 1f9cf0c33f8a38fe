/*
 * Sets the UseStirrupOrTieRebar flag on hooked beam rebar shapes of one element, based on the
 * support data of two elements, and runs the base node processing between two flag passes. The
 * flag is 0 when either element's UseStull is HasRebar and 1 otherwise. The HookE pass runs before
 * base.Execute and the HookS pass runs after it.
 */
using RENLATIA.Common.Revit;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Struct.XCTZSuppotDataBulider;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.Model;
using System.Linq;
using Autodesk.Revit.DB;

namespace RENLATIA.Rebar.Core.FoundationSecondaryBeam
{
    /// <summary>
    /// Node built from an XcNodeInfo. The parameterless constructor leaves both factor fields null.
    /// </summary>
    class BeamHookRebarNode : XcBaseNode
    {
        #region 字段
        private readonly string _wt;
        private readonly string _wt1;
        #endregion
        #region 构造函数
        /// <summary>
        /// 公共构造函数
        /// </summary>
        public BeamHookRebarNode() :base()
        {

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="nodeInfo"></param>
        public BeamHookRebarNode(XcNodeInfo nodeInfo) :
            base(nodeInfo)
        {
            // Takes the Value of the first factor whose Key is "WT". The next line reads "WT1" the
            // same way.
            this._wt = nodeInfo.Factors.FirstOrDefault(a => a.Key == "WT").Value;
            this._wt1 = nodeInfo.Factors.FirstOrDefault(a => a.Key == "WT1").Value;
        }
        #endregion
        #region 方法 
        /// <summary>
        /// 节点执行
        /// </summary>
        public override void Execute(XcBaseElem baseElem1,XcBaseElem baseElem2)
        {
            // Both elements' ForStruct must be XcS_XC_Support_Data01. Otherwise the as cast yields
            // null, and reading UseStull below throws NullReferenceException.
            var baseStruct1 = baseElem1.ForStruct as XcS_XC_Support_Data01;
            var baseStruct2 = baseElem2.ForStruct as XcS_XC_Support_Data01;
            // Example: element 1 HasRebar and element 2 not gives 0. Neither HasRebar gives 1.
            // Element 2 contributes nothing else; only baseElem1's rebar data is written here.
            int useStull = (baseStruct1.UseStull == XbEnumHasStirrupOrRebar.HasRebar ||
                baseStruct2.UseStull == XbEnumHasStirrupOrRebar.HasRebar)
                ?0:1;
            // ToList materialises the matching shapes before ForEach assigns the flag. Shapes
            // named m_strBeamUpRebar, m_strRightRebar or m_strBeamDownRebar are skipped when their
            // HookE is null.
            baseElem1.RebarDatas.OfType<RalvoZaDataForShape>().
                Where(a => a.Name == XcCoreName.m_strBeamUpRebar ||
                a.Name == XcCoreName.m_strRightRebar ||
                a.Name == XcCoreName.m_strBeamDownRebar).Where(a => a.HookE != null).
                ToList().ForEach(a => a.UseStirrupOrTieRebar = useStull);
            base.Execute(baseElem1);
            // Queries the collection as it stands after base.Execute, so shapes added or changed
            // by that call are included. A m_strBeamUpRebar or m_strBeamDownRebar shape with both
            // hooks set is assigned in both passes, with the same value.
            baseElem1.RebarDatas.OfType<RalvoZaDataForShape>().
                Where(a => a.Name == XcCoreName.m_strBeamUpRebar ||
                a.Name == XcCoreName.m_strLeftRebar ||
                a.Name == XcCoreName.m_strBeamDownRebar).Where(a => a.HookS != null).
                ToList().ForEach(a => a.UseStirrupOrTieRebar = useStull);
        }
        #endregion
    }
}
