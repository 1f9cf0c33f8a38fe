/*
 * Builds the top-node rebar shapes for two beam elements from a dropdown input and a single-value
 * output. When an upper or right bar with an end hook comes out, it puts a stirrup label in front
 * of the four direction strings of the first element's top section.
 */
using System.Collections.Generic;
using System.Linq;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.ReBar.Extensions;

namespace RENLATIA.Rebar.Core.FramedBeam
{
    /// <summary>
    /// 无腋时，顶筋端固定箍筋图式
    /// </summary>
    public class FramedBeamTopNode : XcBaseNode
    {
        /// <summary>
        /// _wt and _zmc are overwritten at the start of each Execute call, so values from an
        /// earlier call never carry over.
        /// </summary>
        private string _wt, _zmc;

        public override void Execute(XcBaseElem baseElem1, XcBaseElem baseElem2)
        {
            this._wt = this.GetInputInfo(ADInputInfoType.下拉框One,"WT")?.Value; //梁
            this._zmc = this.GetOutputInfo(ADOutputInfoType.一个值, "XgjCount")?.Value;

            // The selector ignores its argument and returns the first rebar of baseElem1 whose
            // name contains _zmc. The null test on _zmc comes first because string.Contains throws
            // on a null argument.
            List<RalvoZaDataForShape> datasForShape = CoreRebarMethod.SetTopNodeRebar(baseElem1, baseElem2,
                 this._wt, w => baseElem1.RacFromRebarDataForShapes.FirstOrDefault(o => this._zmc != null && o.RacFromRebarName.Contains(this._zmc)));

            // Only this end-hooked upper or right bar decides whether the label is written below.
            RalvoZaDataForShape beamUpRebar = datasForShape.FirstOrDefault(o => (o.Name == XcCoreName.m_strBeamUpRebar 
                || o.Name == XcCoreName.m_strRightRebar) && o.HookE != null);
            RalvoZaDataForShape leftRebar = datasForShape.FirstOrDefault(o => (o.Name == XcCoreName.m_strBeamUpRebar 
                || o.Name == XcCoreName.m_strLeftRebar) && o.HookS != null);

            if (beamUpRebar != null && baseElem1.TopCP != null && baseElem1.TopCP.LeftRebarDir != null)
            {
                // With _zmc "4" and a diameter of 8 the label is 4φ8@100!. It goes in front of the
                // existing text, so each further run adds another copy.
                string xgj = $"{this._zmc + "φ" + XcQiangJinConfigData.QiangJinDiameter}@100!";
                baseElem1.TopCP.LeftRebarDir.Dir1 = xgj + baseElem1.TopCP.LeftRebarDir.Dir1;
                baseElem1.TopCP.LeftRebarDir.Dir2 = xgj + baseElem1.TopCP.LeftRebarDir.Dir2;
                baseElem1.TopCP.RightRebarDir.Dir1 = xgj + baseElem1.TopCP.RightRebarDir.Dir1;
                baseElem1.TopCP.RightRebarDir.Dir2 = xgj + baseElem1.TopCP.RightRebarDir.Dir2;
            }
        }
    }
}
