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

namespace RENLATIA.Rebar.Model.Beam
{
    /// <summary>
    /// Shared base for every beam kind. The subclasses differ only in which base constructor they
    /// chain to.
    /// </summary>
    public class XcBaseBeam : XcBaseElem, Interface.IXcBeam
    {
        private XcBeamGeometry _Geometry;
        private XcCalPropertyBeamModel _CalSettings;
        private XcNodePropertyBeamModel _NodeSettings;
        private List<XcLapSetting> _LapSettings;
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

        public XcBeamGeometry Geometry
        {
            get
            {
                throw new ApplicationException();
            }
        }

        public XcBeamRebarInfo BeamRebarInfo
        {
            get
            {
                throw new ApplicationException();
            }
        }

        private void GetRebarInfo()
        {
            throw new ApplicationException();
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
            LocationCurve = (elem.Location as Autodesk.Revit.DB.LocationCurve).Curve;

            var bbParamName = new BuiltInParameter[]{BuiltInParameter.ALL_MODEL_MARK, BuiltInParameter.STRUCTURAL_FIRE_RATING_PARAM, BuiltInParameter.EDITED_BY,
                BuiltInParameter.STRUCT_USAGE_TEXT };
            var strParamName = new string[] { "名称", "防火等级", "编辑者", "碱钢比" };
            var result = RENLATIA.Common.Revit.XcParameterUtilitys.GetStringParametersValue(elem, bbParamName, strParamName);

            Name = result[0];
            Conc = result[1];
            Seismic = result[2];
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

        private XcBeamGeometry GetGemotry()
        {
            throw new ApplicationException();
        }

        public void RegetGeomtry()
        {
            throw new ApplicationException();
        }
    }
}
