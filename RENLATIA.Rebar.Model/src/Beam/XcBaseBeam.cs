/*
 * Wraps a Revit beam element and turns it into the geometry and rebar data that rebar placement
 * reads. The element constructor takes the document, id and location curve from the element, then
 * fills Name, Conc, Seismic and Cover from four built-in parameters. Geometry is computed on first
 * read from the beam's bounding box and location curve, then cached. BeamRebarInfo is built on
 * first read from the UI beam data in UiBeam, then cached. Reading Geometry needs Beam and
 * LocationCurve set, which the element constructor does.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using RENLATIA.Common.Revit.Model.Beam;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.UI;
using RENLATIA.Rebar.UI.ElemData.Model;
using RENLATIA.Rebar.UI.Model;
using RENLATIA.Rebar.UI.Model.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENLATIA.Rebar.Model.Beam
{
    /// <summary>
    /// Shared base for every beam kind. The subclasses differ only in which base constructor they
    /// chain to.
    /// </summary>
    public class XcBaseBeam : XcBaseElem, Interface.IXcBeam
    {
        /// <summary>
        /// _Geometry and _RebarInfo are caches filled on first read by their properties.
        /// </summary>
        private XcBeamGeometry _Geometry;
        private XcCalPropertyBeamModel _CalSettings;
        private XcNodePropertyBeamModel _NodeSettings;
        private List<XcLapSetting> _LapSettings;
        private XcBeamRebarInfo _RebarInfo;
        /// <summary>
        /// Support widths on each end. They stay 0 until supports are resolved.
        /// </summary>
        public double LeftSupportWidth;
        public double RightSupportWidth;
        public Element LeftZhizuo;
        public Element RightZhizuo;
        /// <summary>
        /// Support lists stay null until filled, so check them before use.
        /// </summary>
        public List<Element> leftSupportElems;
        public List<Element> rightSupportElems;
        /// <summary>
        /// Null when a subclass chains with a null UI beam.
        /// </summary>
        public XcUIBaseBeam UiBeam;

        /// <summary>
        /// Set by the element constructor through an "as" cast, so it is null when the element is
        /// not a FamilyInstance, and Geometry then cannot be computed.
        /// </summary>
        public FamilyInstance Beam { get; set; }
        public string Category
        {
            get
            {
                throw new ApplicationException();
            }
        }

        public Curve LocationCurve { get; set; }

        public double OffsetZ { get; set; }

        /// <summary>
        /// 梁的几何信息，第一次读取时按梁算出
        /// </summary>
        public XcBeamGeometry Geometry
        {
            get
            {
                // Computed once; later reads return the cached object even if the beam changes.
                return _Geometry ?? (_Geometry = GetGemotry());
            }
        }

        /// <summary>
        /// 梁的配筋信息，第一次读取时由梁的界面数据（UiBeam）得出；腰筋取结构筋或抗扭筋，没有时取 G 构造筋
        /// （BendingWeb）或 N 抗扭筋（TorsionalReinforcement）
        /// </summary>
        public XcBeamRebarInfo BeamRebarInfo
        {
            get
            {
                if (_RebarInfo == null)
                {
                    // GetRebarInfo always assigns a new object, so this runs at most once, even
                    // when UiBeam is null.
                    GetRebarInfo();
                }
                return _RebarInfo;
            }
        }

        private void GetRebarInfo()
        {
            // With UiBeam null every field is null, but the object is still created and cached.
            // The waist bar takes the first of StructureOrTorsion, BendingWeb and
            // TorsionalReinforcement that is not null or whitespace: if the first is blank and the
            // second is set, the second wins; if all three are blank, it is null.
            _RebarInfo = new XcBeamRebarInfo
            {
                UpLongBar = UiBeam?.UpLongBar,
                DownLongBar = UiBeam?.DownLongBar,
                StructureOrTorsion = new[] { UiBeam?.StructureOrTorsion, UiBeam?.BendingWeb, UiBeam?.TorsionalReinforcement }.FirstOrDefault(o => !string.IsNullOrWhiteSpace(o)),
                Stirrup = UiBeam?.Stirrup,
                PullBar = UiBeam?.PullBar,
                LeftSupportBar = UiBeam?.LeftSupportBar,
                RightSupportBar = UiBeam?.RightSupportBar,
                OppAngleRebar = UiBeam?.OppAngleRebar
            };
        }

        public bool IsBarsOnNormalSide { get; set; }

        public XcCalPropertyBeamModel CalSettings
        {
            get
            {
                throw new ApplicationException();
            }
        }

        public XcNodePropertyBeamModel NodeSettings
        {
            get
            {
                throw new ApplicationException();
            }
        }

        public List<XcLapSetting> LapSettings
        {
            get
            {
                throw new ApplicationException();
            }
        }

        /// <summary>
        /// Cover is an int here, while the slab and wall covers are doubles.
        /// </summary>
        public int LeftCover { get; set; }

        public string LeftConc { get; set; }

        public string LeftSeismic { get; set; }

        public int RightCover { get; set; }

        public string RightConc { get; set; }

        public string RightSeismic { get; set; }

        public List<XcBaseRebarData> XcBaseRebarDatas { get; set; }

        /// <summary>
        /// Leaves all fields at their defaults: null references and zero widths.
        /// </summary>
        public XcBaseBeam()
        {
        }

        public XcBaseBeam(Element elem)
        {
            Beam = elem as FamilyInstance;
            Doc = elem.Document;
            Id = elem.Id;
            // The direct cast into the curve requires a line-based location; an element with a
            // point location makes this throw.
            LocationCurve = (elem.Location as Autodesk.Revit.DB.LocationCurve).Curve;

            // This array and strParamName pair up by position, and result is read by the same
            // positions below.
            var bbParamName = new BuiltInParameter[]{BuiltInParameter.ALL_MODEL_MARK, BuiltInParameter.STRUCTURAL_FIRE_RATING_PARAM, BuiltInParameter.EDITED_BY,
                BuiltInParameter.STRUCT_USAGE_TEXT };
            var strParamName = new string[] { "名称", "防火等级", "编辑者", "碱钢比" };
            var result = RENLATIA.Common.Revit.XcParameterUtilitys.GetStringParametersValue(elem, bbParamName, strParamName);

            Name = result[0];
            Conc = result[1];
            Seismic = result[2];
            // The fourth value goes through ReplaceDanweiSize before ToInt, since Cover is an int.
            Cover = RENLATIA.Common.XcValidateEx.ToInt(RENLATIA.Common.XcValidateEx.ReplaceDanweiSize(result[3]));
        }

        public XcBaseBeam(Element elem, XcUIBaseBeam uiBeamInfo)
        {
            throw new ApplicationException();
        }

        public void GetZhizuo(bool blnKjL)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 获取支座偏移
        /// </summary>
        private double GetZhizuowidth(Element ptZhizuo, XYZ beamOrigin, XYZ direction)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// Private overload that picks a single support from the given candidate list.
        /// </summary>
        private Element GetZhizuo(bool blnKjL, List<Element> leftSupportElems)
        {
            throw new ApplicationException();
        }

        /// <summary>
        /// 直梁的几何：长度、方向与起终点取自定位线，起终点放在梁顶；截面高为梁的外框高度，
        /// 截面宽为外框在梁宽方向（DirectionOfY，水平且垂直于梁）上的尺寸
        /// </summary>
        private XcBeamGeometry GetGemotry()
        {
            // Passing null takes the model bounding box rather than one for a view.
            BoundingBoxXYZ box = Beam.get_BoundingBox(null);
            XYZ start = LocationCurve.GetEndPoint(0), end = LocationCurve.GetEndPoint(1);
            XYZ direction = (end - start).Normalize();
            // Up crossed with the beam direction gives the horizontal perpendicular: a beam along
            // (1,0,0) gives (0,1,0). Normalize is needed because a sloped beam makes the cross
            // product shorter than 1.
            XYZ directionOfY = XYZ.BasisZ.CrossProduct(direction).Normalize();
            XYZ size = box.Max - box.Min;
            // B projects the box onto DirectionOfY. A beam along X with a box of 5 by 0.3 by 0.6
            // gives B = 0.3 and H = H1 = 0.6. A beam at 45 degrees gives 0.707 times (size.X +
            // size.Y), which grows with the box of the rotated beam. The real start and end points
            // keep the curve's plan position but are lifted to the box top.
            return new XcBeamGeometry
            {
                H = size.Z,
                H1 = size.Z,
                B = Math.Abs(directionOfY.X) * size.X + Math.Abs(directionOfY.Y) * size.Y,
                Length = LocationCurve.Length,
                Direction = direction,
                DirectionOfY = directionOfY,
                DirectionOfZ = XYZ.BasisZ,
                RealStartPoint = new XYZ(start.X, start.Y, box.Max.Z),
                RealEndPoint = new XYZ(end.X, end.Y, box.Max.Z)
            };
        }

        public void RegetGeomtry()
        {
            throw new ApplicationException();
        }
    }
}
