using System.Collections.Generic;
using Autodesk.Revit.DB;
using RENLATIA.Common.Hooping;
using RENLATIA.Common.Revit.Model.Element;
using RENLATIA.Common.Revit.Model.Rebar;
using System;
using System.CodeDom;
using RENLATIA.Common.Extension;

namespace RENLATIA.Rebar.Core.WallService
{
    /// <summary>
    /// 地下室外墙
    /// </summary>
    public class CreateBsementWallACD : CreateBsementWallBase, IXcWallService
    {
        #region 获取所有钢筋信息

        /// <summary>
        /// Picks the parameter set for a bar line. With no double angle, every line uses the first
        /// set. Otherwise line A uses index 0, line C uses index 1 and any other line uses index 2.
        /// LstParameters therefore needs at least three entries in that case and at least one
        /// otherwise.
        /// </summary>
        internal void GetParameterInfo(Curve rebarLine)
        {
            int doubleAngle = EngineelJudgeDoubleAngle(rebarLine);
            XcFinalParameter parameterInfo;
            // Only 0 is tested here, so any other result, negative included, takes the per-line
            // branch.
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
            throw new System.ApplicationException();
        }
        private void GetVertRebarDataD(ref List<XcBaseRebarData> lstResult)
        {
            throw new System.ApplicationException();
        }
        private void GetOuterRebarD(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            throw new System.ApplicationException();
        }
        private void GetInnerRebarD(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            throw new System.ApplicationException();
        }

        private void GetOuterRebarABC(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取里面钢筋，这个方法不能修改
        /// </summary>
        private void GetInnerRebarABC(Line rebarLine, XYZ direction, ref List<XcBaseRebarData> lstResult)
        {
            throw new System.ApplicationException();
        }

  

        public override List<XcBaseRebarData> GetRebarDatas()
        {
            throw new System.ApplicationException();
        }
        #endregion 获取所有钢筋信息
    }
}
