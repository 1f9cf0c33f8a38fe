/*
 * Defines a beam service derived from XcBeamBaseService, with methods that return lists of rebar
 * data (XcBaseRebarData) or stirrup shape data (RalvoZaDataForShape). GetStirrupBars overrides the
 * base member. Each method body throws ApplicationException when called, so callers get an
 * exception rather than a list. The class holds two XcBendBeam references, a center line, two
 * public elements and a list of side bar positions.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 处理梁
    /// </summary>
    public class XcHrizontalBendBeamService : XcBeamBaseService
    {
        /// <summary>
        /// Readonly, so this and the next field can be set only at declaration or in a constructor
        /// of this class.
        /// </summary>
        private readonly XcBendBeam _xcBendBeam1;
        private readonly XcBendBeam _xcBendBeam2;
        /// <summary>
        /// Mutable, unlike the two beam fields, so any member of the class may replace it.
        /// </summary>
        private Line _centerLine;
        /// <summary>
        /// Public fields, so outside code can read and overwrite these elements directly.
        /// </summary>
        public Element LeftZhizuo1;
        public Element LeftZhizuo2;
        /// <summary>
        /// Public list with no initializer, so it is null until some caller assigns it.
        /// </summary>
        public List<XYZ> sideBarLocations;

        /// <summary>
        /// 获取水平弯梁负筋
        /// </summary>
        public List<XcBaseRebarData> GetUpLongBars2()
        {
            throw new ApplicationException();
        }

        private Element GetZhizuo(List<Element> leftSupportElems)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取水平弯梁右支座下部纵筋
        /// </summary>
        public List<XcBaseRebarData> GetDownLongBars2()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取水平弯梁纯扭筋
        /// </summary>
        public List<XcBaseRebarData> GetStructureOrTorsionBars2()
        {
            throw new System.ApplicationException();
        }

        public List<XcBaseRebarData> GetPullReBars(List<XYZ> positions)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// The result list is passed by ref here and in GetRebarData, so either method may add to
        /// the caller's list or replace it outright.
        /// </summary>
        private void CreateRebars(string rebarName, Dictionary<RalvoZaGeo, List<XYZ>> dicRebarPoints
             , ref List<XcBaseRebarData> xcBaseRebarDatas)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 求线上与构件表面的交点
        /// </summary>
        private List<XYZ> GetIntersectPoint(Line line, Element zhizuo, XYZ orderbyPt)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 根据钢筋的配筋信息获取纵筋额数据
        /// </summary>
        private void GetRebarData(string rebarName, XYZ origin, RalvoZaGeo rebarInfo
            , ref List<XcBaseRebarData> xcBaseRebarDatas)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取箍筋
        /// </summary>
        public override List<RalvoZaDataForShape> GetStirrupBars()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 布置箍筋与拉筋规则
        /// </summary>
        private List<RalvoZaDataForShape> ProcessingStirrupBarRules(XYZ stirrupRebarOrigin, double width, double hight, int hookNum, bool barsOnNormalSide = true)
        {
            // barsOnNormalSide defaults to true, so callers that leave it out get that value.
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取核心区箍筋布置
        /// </summary>
        public void GetRebarPointsInner()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取核心区箍筋布置
        /// </summary>
        public List<XYZ> GetHoopingRebarPointsInner()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 获取水平弯梁纯扭钢筋规则
        /// </summary>
        public List<XcBaseRebarData> ProcessebarRules()
        {
            throw new System.ApplicationException();
        }
    }
}
