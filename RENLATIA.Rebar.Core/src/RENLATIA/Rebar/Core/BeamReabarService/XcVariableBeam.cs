/*
 * Beam rebar service for variable-section beams, built on XcBeamBaseService, whose one public
 * member GetRebras returns a list of XcBaseRebarData. Its private steps come in a top set and a
 * bottom set. Each set has a layout method, a YaojinN helper, a structure-or-torsion bar helper
 * and long-bar helpers in L and S variants. In the top set those helpers take an extra length L1,
 * while the bottom set's do not. Stirrup rules, GetYJPoint and the left and right node steps are
 * shared by both sets.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 异形梁
    /// </summary>
    public class XcVariableBeam : XcBeamBaseService
    {
        private double H;
        private double h;
        private double b;
        private double L;
        private double topZ1;
        private double topZ2;
        private double bottomZ1;
        private double bottomZ2;
        private double XL;
        /// <summary>
        /// Typed as VariableSectionBeamType, so the named values are 1 and 2; until it is assigned,
        /// the field holds 0, which matches neither.
        /// </summary>
        private VariableSectionBeamType variable;

        /// <summary>
        /// 获得变截面钢筋，顶底都是一个方法，这里传一个参数进去区别一下
        /// </summary>
        /// <returns></returns>
        public List<XcBaseRebarData> GetRebras()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 主梁顶部变截面钢筋布置
        /// </summary>
        /// <returns></returns>
        private List<XcBaseRebarData> GetTopVariableSectionRebar()
        {
            throw new System.ApplicationException();
        }
        private void YaojinN_Up(RalvoZaDataForShape item)
        {
            throw new System.ApplicationException();
        }
        private List<RalvoZaDataForShape> GetStructureOrTorsionRebar_Up()
        {
            throw new System.ApplicationException();
        }
        private List<XcBaseRebarData> GetUpLongRebar_UpVariable_L(double L1)
        {
            throw new System.ApplicationException();
        }
        private List<XcBaseRebarData> GetUpLongRebar_UpVariable_S(double L1)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 主梁底部变截面钢筋布置
        /// </summary>
        /// <returns></returns>
        private List<XcBaseRebarData> GetBottomVariableFaceBeam()
        {
            throw new System.ApplicationException();
        }
        private void YaojinN_Down(RalvoZaDataForShape item)
        {
            throw new System.ApplicationException();
        }
        private List<RalvoZaDataForShape> GetStructureOrTorsionRebar_Down()
        {
            throw new System.ApplicationException();
        }

        private List<XcBaseRebarData> GetDownLongRebar_BottomVariable_L()
        {
            throw new System.ApplicationException();
        }
        private List<XcBaseRebarData> GetDownLongRebar_BottomVariable_S()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// 箍筋获取(主梁变截面)
        /// </summary>
        /// <returns></returns>
        private List<RalvoZaDataForShape> GetStirrupBars_Variable()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 判断箍筋采用什么箍筋类型
        /// </summary>
        /// <param name="stirrupRebarOrigin"></param>
        /// <param name="width"></param>
        /// <param name="hookNum">0封闭、1上开口、2下开口</param>
        /// <returns></returns>
        private List<RalvoZaDataForShape> ProcessingStirrupBarRules(XYZ stirrupRebarOrigin, double width, int hookNum, bool barsOnNormalSide = true)
        {
            // barsOnNormalSide defaults to true, so callers that leave it out pass true; hookNum
            // takes the three codes listed in the summary.
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 最初的箍筋获取代码
        /// </summary>
        /// <returns></returns>
        private List<RalvoZaDataForShape> GetStirrupRebar_Variable(XcBaseBeam _xcBaseBeam, XYZ stirrupRebarOrigin, double width, int hookNum, RalvoZaGeo stirrupInfp, XcRoundingType roundingType, RalvoZaHook hook, double distanceToSupport, XcPopupBoxInfo klscrupcloLe, bool blnShape28, List<HoopingRange> lstHooping)
        {
            // Receives the beam, stirrup geometry, rounding type, hook, support distance, popup
            // box info, a shape-28 flag and the hooping ranges as arguments rather than reading
            // them from fields, so each call carries its own context.
            throw new System.ApplicationException();
        }
        private void GetYJPoint(out List<XYZ> sideBarLocations, out int rebarCount, out double d, out List<XYZ> xyzList)
        {
            // All four results come back through out parameters, so each must be assigned before
            // the method returns, and callers need not initialise them.
            throw new System.ApplicationException();
        }

        private void DoRightNode(RalvoZaDataForShape beamRebar2, double lae)
        {
            // Returns nothing, so any effect reaches callers only through the passed beamRebar2
            // object or this instance's fields.
            throw new System.ApplicationException();
        }

        private void DoLeftNode(RalvoZaDataForShape beamRebar1, double lae)
        {
            // Mirror of DoRightNode for the left side, taking beamRebar1 and the same lae value.
            throw new System.ApplicationException();
        }
    }
}
