/*
 * Builds the vertical bars of a basement outer wall for types A, C and D, then appends the shared
 * horizontal, lacing-wire, attached and top bars into one list. GetRebarDatas takes the D path
 * when BsementWallType is D and the A/C path for every other value. Both paths place the outer bar
 * on rebarLineA and the inner bar on rebarLineC. Bar sizes come from the inherited length, cover
 * and width.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using System;
using System.CodeDom;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.UI.ElemData;

namespace RENLATIA.Rebar.Core.WallService
{
    /// <summary>
    /// 地下室外墙
    /// </summary>
    public class CreateBsementWallACD : CreateBsementWallBase, IXcWallService
    {
        /// <summary>
        /// Does no work of its own; the wall geometry and settings come from the base class.
        /// </summary>
        public CreateBsementWallACD(XcBaseWall baseWall) : base(baseWall)
        {
        }

        #region 获取所有钢筋信息

        internal void GetParameterInfo(Curve rebarLine)
        {
            // A result of 0 selects the first parameter set no matter which line is passed.
            // Otherwise the line decides: rebarLineA gives index 0, rebarLineC gives 1 and any
            // other line gives 2. In that case LstParameters needs three entries, or the indexing
            // throws.
            int doubleAngle = EngineelJudgeDoubleAngle(rebarLine);
            XcFinalParameter parameterInfo;
            if (doubleAngle == 0)
            {
                parameterInfo = xcWallFinalParameter.LstParameters[0];
            }
            else
            {
                if (rebarLine == rebarLineA)
                {
                    parameterInfo = xcWallFinalParameter.LstParameters[0];
                }
                else if (rebarLine == rebarLineC)
                {
                    parameterInfo = xcWallFinalParameter.LstParameters[1];
                }
                else
                {
                    parameterInfo = xcWallFinalParameter.LstParameters[2];
                }
            }
        }
        private void GetVertRebarDataAC(ref List<XcBaseRebarData> lstResult)
        {
            GetOuterRebarABC(rebarLineA, wallDirection, ref lstResult);
            GetInnerRebarABC(rebarLineC, wallDirection, ref lstResult);
        }
        private void GetVertRebarDataD(ref List<XcBaseRebarData> lstResult)
        {
            GetOuterRebarD(rebarLineA, wallDirection, ref lstResult);
            GetInnerRebarD(rebarLineC, wallDirection, ref lstResult);
        }
        private void GetOuterRebarD(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            // Type D: the outer bar bends at the top across the wall to the inner face.
            XYZ top = rebarLine.GetEndPoint(1);
            // The vertical leg is length - 2 * cover, e.g. 3000 - 2 * 50 = 2900. The top leg is
            // width - 2 * cover, e.g. 300 - 2 * 50 = 200, pointing against outerDirection.
            // GetEndPoint(1) is taken as the top, so rebarLine must run upward or the leg lands at
            // the bottom.
            AddRebar(lstResult, "外侧纵筋", Parameter.OuterRebar, direction, length - 2 * cover, rebarLine, Line.CreateBound(top, top - outerDirection * (width - 2 * cover)));
        }
        private void GetInnerRebarD(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            // Type D: the inner bar bends at the top across the wall to the outer face.
            XYZ top = rebarLine.GetEndPoint(1);
            // Same sizes as the outer bar, but the top leg points along +outerDirection, so the
            // two legs head toward opposite faces.
            AddRebar(lstResult, "内侧纵筋", Parameter.InnerRebar, direction, length - 2 * cover, rebarLine, Line.CreateBound(top, top + outerDirection * (width - 2 * cover)));
        }

        private void GetOuterRebarABC(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            AddRebar(lstResult, "外侧纵筋", Parameter.OuterRebar, direction, length - 2 * cover, rebarLine);
        }

        /// <summary>
        /// 获取里面钢筋，这个方法不能修改
        /// </summary>
        private void GetInnerRebarABC(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            // A straight bar with only the vertical length, unlike GetInnerRebarD, which adds a
            // top leg.
            AddRebar(lstResult, "内侧纵筋", Parameter.InnerRebar, direction, length - 2 * cover, rebarLine);
        }

  

        public override List<XcBaseRebarData> GetRebarDatas()
        {
            // Types A and C run their vertical bars straight to the top, type D bends them across
            // the top; the other bars are the same for all three.
            var lstResult = new List<XcBaseRebarData>();
            if (objBseWallRebar.BsementWallType == EnumBasementWallType.D)
            {
                GetVertRebarDataD(ref lstResult);
            }
            else
            {
                GetVertRebarDataAC(ref lstResult);
            }
            // Runs after the vertical bars, so vertical bars come first in the list and the later
            // groups follow in call order.
            GetHorRebarData(lstResult);
            GetLacingWireData(lstResult);
            GetAttachAndTopRebarData(lstResult);
            return lstResult;
        }
        #endregion 获取所有钢筋信息
    }
}
