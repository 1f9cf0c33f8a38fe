using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.Revit.Model.Wall;
using RENLATIA.Rebar.UI.Model;

using RENLATIA.Rebar.Core.Base;
using RENLATIA.Utilitys;

namespace RENLATIA.Rebar.Core
{
    /// <summary>
    /// Lays out wall vertical and horizontal bars. The two VerRebarInit overloads differ only in
    /// their fourth parameter. A three-argument call binds to the one with optional barTypeList. A
    /// bare null as the fourth argument is ambiguous and will not compile, so cast it to the list
    /// type you mean. GerHorizontalRebar and NodeCalculate take the add-on bar list by ref, so
    /// extra bars land in the caller's list, and the callee may also replace that list outright.
    /// _LeftHorRebar and _RightHorRebar are internal, so any class in this assembly can read or
    /// overwrite them.
    /// </summary>
    public class XcWallRebarNormalService : XcWallRebarBaseService
    {
        /// <summary>
        /// 暗柱与暗柱 拐角节点左右水平钢筋
        /// </summary>
        internal RalvoZaDataForShape _LeftHorRebar, _RightHorRebar;

        /// <summary>
        /// 系统 控制方式
        /// </summary>
        private XcWallRebarNormalController _controller;

        /// <summary>
        /// 是否包含顶基础
        /// </summary>
        private bool _isNoLevel;

        /// <summary>
        /// 端部暗柱附加筋计算长度
        /// </summary>
        private List<Line> lstLine;

        /// <summary>
        /// 水平附加筋
        /// </summary>
        private Line hLine;

        /// <summary>
        /// 竖向附加筋
        /// </summary>
        private Line sLine;

        /// <summary>
        /// 竖向钢筋现在区分 层
        /// </summary>
        /// <returns></returns>
        public override List<XcBaseRebarData> GetLongitudinalBar()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 暗柱 边缘构件内部竖向钢筋布置
        /// </summary>
        /// <param name="objWallInfo"></param>
        /// <param name="barType"></param>
        /// <returns></returns>
        protected List<XcBaseRebarData> VerRebarInit(XcWallParameterInfo objWallInfo, RalvoZaGeo barType, int idxSide, List<RalvoZaGeo> barTypeList = null)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 端部暗柱,角柱,竖向钢筋布置
        /// </summary>
        /// <param name="objWallInfo"></param>
        /// <param name="barType"></param>
        /// <param name="idxSide"></param>
        /// <param name="lstSegmentLine">端部暗柱里面 需要切割的 长度</param>
        /// <returns></returns>
        protected List<XcBaseRebarData> VerRebarInit(XcWallParameterInfo objWallInfo, RalvoZaGeo barType, int idxSide, List<Line> lstSegmentLine)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 不考虑顶基础
        /// </summary>
        /// <param name="lstRebarData"></param>
        /// <returns></returns>
        private List<XcBaseRebarData> ExecuteNoLevelRebar(List<XcBaseRebarData> lstRebarData)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 水平分布钢筋
        /// </summary>
        /// <returns></returns>
        public override List<XcBaseRebarData> GetHorizontalRebar()
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// Both out values must be assigned on every path that returns normally, and callers read
        /// them only after the call.
        /// </summary>
        private void Init_Hor(out XcWallJoinedElement startColumnData, out XcWallJoinedElement endColumnData)
        {
            throw new ApplicationException();
        }
        
        /// <summary>
        /// 水平墙身分布钢筋
        /// </summary>
        /// <param name="objWallInfo"></param>
        /// <param name="idxSide">墙边对应的面  从0开始</param>
        /// <param name="barType"></param>
        /// <returns></returns>
        protected RalvoZaDataForShape GerHorizontalRebar(XcWallParameterInfo objWallInfo, int idxSide, RalvoZaGeo barType, ref List<XcBaseRebarData> p_lstAddRebar, double space, List<RalvoZaGeo> lstRebar = null)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 节点的三类。1第一类连续节点处，
        /// 1.1 第一类洞口但水平分布筋贯通，
        /// 1.2第一类水平筋不贯通,洞口左右端没有水平筋
        ///  生前设计水平筋在洞口左右端需要弯锚
        /// </summary>
        /// <returns></returns>
        protected void NodeCalculate(XcWallJoinedElement joinElem, int idxSide, ref RalvoZaDataForShape rebarData, int EndPoint, ref List<XcBaseRebarData> p_lstAddRebar)
        {
            throw new ApplicationException();
        }


        /// <summary>
        /// Takes one shape record but returns a list, so one input may come back as several bars.
        /// </summary>
        private List<XcBaseRebarData> ExecuteShape22Rebar(RalvoZaDataForShape rebarData)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// Curve counterpart of ExecuteShape22Rebar. It also returns a list for a single record.
        /// </summary>
        private List<XcBaseRebarData> ExecuteCurvesRebar(RalvoZaDataForShape rebarData)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 不考虑顶基础
        /// </summary>
        /// <param name="rebarData"></param>
        /// <returns></returns>
        private List<XcBaseRebarData> ExecuteNoLevelRebar(RalvoZaDataForShape rebarData)
        {
            throw new ApplicationException();
        }

    }
}
