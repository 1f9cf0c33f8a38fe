/*
 * Rebar service for a vertically bent beam made of two XcBendBeam parts, held in _beam1 and
 * _beam2, with an Element and an XcUIBaseElem kept for each of the two. Its public methods return
 * the A, B, C and D numbered long bars as XcBaseRebarData lists. It overrides GetStirrupBars to
 * return stirrup shape data, and GetRebarPoints returns bend points from a start point and a Z
 * direction. GetRealLengthInzhizuo passes support-side lengths back through ref parameters and a
 * list of clsRowInfo rows.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Common.RevitEx;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Rebar.UI.Model;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    /// <summary>
    /// 竖弯梁
    /// </summary>
    public class XcVerticalBendBeamService : XcBeamBaseService
    {

        /// <summary>
        /// Plain mutable holder of an int Row and two doubles, handed around as a list to
        /// GetRealLengthInzhizuo; being private and nested, it never appears outside this class.
        /// </summary>
        private class clsRowInfo
        {
            public int Row;
            public double L1;
            public double L2;
        }

        /// <summary>
        /// blnUp and IsKJL are public writable fields, so any caller can change them between calls
        /// to the public methods.
        /// </summary>
        public bool blnUp;
        public bool IsKJL;
        /// <summary>
        /// readonly means these can be assigned only in a field initializer or a constructor of
        /// this class, never from the rebar methods.
        /// </summary>
        private readonly XcBendBeam _beam1;
        private readonly XcBendBeam _beam2;  //竖弯左右2根梁
        Line _centerTopLine;
        Line _VerticalLine;
        /// <summary>
        /// Public and writable, unlike the private Line fields around it.
        /// </summary>
        public XYZ _centerBottomPoint;
        private Line beam1TopLine;
        private Line line1Inzhizuo;
        private Line line2Inzhizuo;

        private UI.ElemData.Model.XcUIBaseElem beam1zhizuoInfo;
        private UI.ElemData.Model.XcUIBaseElem beam2zhizuoInfo;

        private Element zhizuo1;
        private Element zhizuo2;

        private  double GetWTLength(RalvoZaGeo rebarInfo)
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// C编号钢筋
        /// </summary>
        /// <returns></returns>
        public List<XcBaseRebarData> GetUpLongBars_Up()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// 获得上部纵筋支座处实际长度
        /// </summary>
        /// <param name="len1"></param>
        /// <param name="len2"></param>
        /// <param name="lstRowLen"></param>
        /// <param name="rebarInfo"></param>
        private void GetRealLengthInzhizuo(XYZ p1, ref double len1, ref double len2, List<clsRowInfo> lstRowLen, RalvoZaGeo rebarInfo, List<XYZ> rebarOrigins)
        {
            // len1 and len2 are ref, so the caller's own variables change in place; lstRowLen is
            // passed as a reference, so any rows the method adds or edits are seen by the caller.
            throw new System.ApplicationException();
        }
        /// <summary>
        /// D编号钢筋
        /// </summary>
        /// <returns></returns>
        public List<XcBaseRebarData> GetUpLongBars_Down()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// A编号钢筋
        /// </summary>
        /// <returns></returns>
        public List<XcBaseRebarData> GetDownLongBars_Up()
        {
            throw new System.ApplicationException();
        }
        /// <summary>
        /// B编号钢筋
        /// </summary>
        /// <returns></returns>
        public List<XcBaseRebarData> GetDownLongBars_Down()
        {
            throw new System.ApplicationException();
        }

        private XYZ GetXYZ(Line tempLine, FamilyInstance beam, bool blnTopOrBottomFace = true)
        {
            // blnTopOrBottomFace defaults to true when omitted.
            throw new System.ApplicationException();
        }

        public override List<RalvoZaDataForShape> GetStirrupBars()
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
        private  List<RalvoZaDataForShape> ProcessingStirrupBarRules(XYZ stirrupRebarOrigin, double width, double hight, int hookNum, double offlen, bool barsOnNormalSide = true)
        {
            // Unlike the XcVariableBeam version, this one also takes a height and an offset
            // length; barsOnNormalSide again defaults to true.
            throw new System.ApplicationException();
        }
        /// <summary>
        /// 计算竖弯点
        /// </summary>
        /// <param name="startPoint">起点</param>
        /// <param name="directionOfZ"></param>
        /// <param name="rebarDiameter"></param>
        /// <returns></returns>
        public List<XYZ> GetRebarPoints(XYZ startPoint, XYZ directionOfZ, int rebarDiameter = 0)
        {
            // rebarDiameter is an int that defaults to 0 when a caller passes only the start point
            // and the direction.
            throw new System.ApplicationException();
        }

        /// <summary>
        /// ebar应用规则
        /// </summary>
        /// <returns></returns>
        public List<XcBaseRebarData> ProcessebarRules()
        {
            throw new System.ApplicationException();
        }
    }


}
