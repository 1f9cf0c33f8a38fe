/*
 * Lays out straight rebar inside a rectangular beam from its geometry and rebar text: top and
 * bottom rows of longitudinal bars, waist bars on both side faces and one set of closed stirrups.
 * The code treats RealStartPoint as the section top on the beam axis, with H measured down along
 * Z, B across along DirectionOfY and Direction along the length. Every layout is trimmed by Cover
 * at both ends and stepped inward past cover and stirrup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common.Revit.Model.Rebar;
using RENLATIA.Rebar.Model;
using RENLATIA.Rebar.Model.Beam;
using RENLATIA.Common.RevitEx;

namespace RENLATIA.Rebar.Core.BeamReabarService
{
    public class XcBeamXLService : XcBeamBaseService
    {
        private readonly XcBeamXL _xcBeamXL;

        /// <summary>
        /// 梁的保护层厚度（毫米），梁的数据未给出时所用
        /// </summary>
        public const int DefaultCover = 20;

        /// <summary>
        /// 箍筋的名称
        /// </summary>
        public const string StirrupName = "箍筋";

        /// <summary>
        /// 为给出的梁配筋（悬挑梁时 _xcBeamXL 就是它）
        /// </summary>
        public XcBeamXLService(XcBaseBeam beam) : base(beam)
        {
            _xcBeamXL = beam as XcBeamXL;
        }

        /// <summary>
        /// 梁的钢筋：上部、下部纵筋，腰筋与箍筋，都在梁内，两端留保护层
        /// </summary>
        public List<RalvoZaDataForShape> ProcessebarRules()
        {
            // Result order is top row, bottom row, waist bars, stirrups; a part whose text does
            // not parse adds nothing.
            return GetXLUpLongBars().Concat(GetXLDownLongBars()).Concat(GetStructureOrTorsionRebar()).Concat(GetStirrupBars()).ToList();
        }

        /// <summary>
        /// Both support-bar methods throw before reading their list, so a null, empty or filled
        /// list gives the same ApplicationException.
        /// </summary>
        public List<RalvoZaDataForShape> GetRightSupportBars(List<RalvoZaGeo> rightRebarInfo)
        {
            throw new System.ApplicationException();
        }

        public List<RalvoZaDataForShape> GetLeftSupportBars(List<RalvoZaGeo> leftRebarInfo)
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 上部纵筋：梁顶一排，在箍筋内侧沿梁宽均布
        /// </summary>
        public List<RalvoZaDataForShape> GetXLUpLongBars()
        {
            return GetLongBars(XcCoreName.m_strBeamUpRebar, _beam.BeamRebarInfo.UpLongBar, true);
        }

        /// <summary>
        /// 下部纵筋：梁底一排，在箍筋内侧沿梁宽均布
        /// </summary>
        public List<RalvoZaDataForShape> GetXLDownLongBars()
        {
            return GetLongBars(XcCoreName.m_strBeamDownRebar, _beam.BeamRebarInfo.DownLongBar, false);
        }

        public List<RalvoZaDataForShape> GetVariableCrossSectionXLDownLongBars()
        {
            throw new System.ApplicationException();
        }

        /// <summary>
        /// 箍筋：截面外围（保护层内）的闭合矩形箍，沿梁长按间距布置（文字中有两个间距时取第一个）
        /// </summary>
        public override List<RalvoZaDataForShape> GetStirrupBars()
        {
            if (Stirrup == null)
            {
                return new List<RalvoZaDataForShape>();
            }
            XcBeamGeometry geometry = _beam.Geometry;
            // Inset reaches the stirrup centerline: with 20 mm cover and an 8 mm stirrup it is 24
            // mm, so a 300 x 600 mm section gives a 252 x 552 mm hoop.
            double inset = Cover + StirrupDiameter / 2;
            // Origin is the hoop's bottom corner on the negative DirectionOfY side, moved Cover
            // along the beam from the start.
            XYZ origin = geometry.RealStartPoint + geometry.Direction * Cover - geometry.DirectionOfY * (geometry.B / 2 - inset)
                - XYZ.BasisZ * (geometry.H - inset);
            return ProcessingStirrupBarRules(origin, geometry.B - 2 * inset, geometry.H - 2 * inset, 0);
        }

        /// <summary>
        /// 腰筋（"G4C12" 构造筋、"N4C12" 抗扭筋）：总根数平分到梁的两侧，每侧在上下纵筋之间沿梁高均布
        /// </summary>
        public override List<RalvoZaDataForShape> GetStructureOrTorsionRebar()
        {
            string text = _beam.BeamRebarInfo.StructureOrTorsion;
            RalvoZaGeo barType = XcRebarDataUtilitys.GetRebarGeo(text);
            // Integer division splits the total between two faces: 4 gives 2 per side, 5 also
            // gives 2, and 1 or an unparsed text gives 0 and no bars.
            int perSide = (barType?.Number ?? 0) / 2;
            if (perSide == 0)
            {
                return new List<RalvoZaDataForShape>();
            }
            // A leading N after any spaces marks torsion bars; any other text is taken as
            // structural.
            string name = text.TrimStart().StartsWith("N") ? XcCoreName.m_strBeamN : XcCoreName.m_strBeamG;
            XcBeamGeometry geometry = _beam.Geometry;
            double bottom = geometry.RealStartPoint.Z - geometry.H + Cover + StirrupDiameter;
            // Clear height inside the stirrups is cut into perSide + 1 equal gaps: H 600, cover
            // 20, stirrup 8 and 2 per side give 544 / 3 ≈ 181.3 mm, bars at 181.3 and 362.7 mm
            // above bottom.
            double space = (geometry.H - 2 * (Cover + StirrupDiameter)) / (perSide + 1);
            // Offset is the axis-to-bar distance: B 300, cover 20, stirrup 8 and a 12 mm bar give
            // 150 - 20 - 8 - 6 = 116 mm.
            double offset = geometry.B / 2 - Cover - StirrupDiameter - barType.Diameter.MmToFeet() / 2;
            // One set per face, mirrored by ±offset; each starts one gap above bottom and spreads
            // perSide bars along Z over space × (perSide - 1).
            return new[] { offset, -offset }.Select(o => XcRebarDataUtilitys.CreateBars(name, barType, _beam.Id,
                (geometry.RealStartPoint + geometry.Direction * Cover + geometry.DirectionOfY * o).SetValueOfZ(bottom + space),
                (geometry.RealEndPoint - geometry.Direction * Cover + geometry.DirectionOfY * o).SetValueOfZ(bottom + space),
                XYZ.BasisZ, perSide, space * (perSide - 1))).ToList();
        }

        /// <summary>
        /// 箍筋：在垂直于梁的平面内，以 stirrupRebarOrigin 为角点、宽 width（沿梁宽）、高 hight 的闭合矩形箍，
        /// 沿梁长（两端留保护层）按箍筋间距布置；平直规则不做弯钩，hookNum 不起作用
        /// </summary>
        private List<RalvoZaDataForShape> ProcessingStirrupBarRules(XYZ stirrupRebarOrigin, double width, double hight, int hookNum, bool barsOnNormalSide = true)
        {
            XcBeamGeometry geometry = _beam.Geometry;
            // The hoop spans width along DirectionOfY and hight along Z; its copies cover the beam
            // length less both covers.
            RalvoZaDataForShape stirrups = XcRebarDataUtilitys.CreateStirrups(StirrupName, Stirrup, _beam.Id, stirrupRebarOrigin,
                geometry.DirectionOfY * width, XYZ.BasisZ * hight, geometry.Length - 2 * Cover);
            stirrups.IsBarsOnNormalSide = barsOnNormalSide;
            return new List<RalvoZaDataForShape> { stirrups };
        }

        /// <summary>
        /// 一排纵筋：梁顶（top）或梁底，在箍筋内侧，根数沿梁宽均布（一根时居中）
        /// </summary>
        private List<RalvoZaDataForShape> GetLongBars(string name, string text, bool top)
        {
            RalvoZaGeo barType = XcRebarDataUtilitys.GetRebarGeo(text);
            if (barType == null)
            {
                return new List<RalvoZaDataForShape>();
            }
            XcBeamGeometry geometry = _beam.Geometry;
            // Inset reaches the bar centerline past cover and stirrup: cover 20, stirrup 8 and a
            // 20 mm bar give 38 mm.
            double inset = Cover + StirrupDiameter + barType.Diameter.MmToFeet() / 2;
            // Both ends take this z, so the row stays level even when RealEndPoint.Z differs from
            // the start.
            double z = top ? geometry.RealStartPoint.Z - inset : geometry.RealStartPoint.Z - geometry.H + inset;
            double width = geometry.B - 2 * inset;
            // Several bars start at the negative DirectionOfY edge and spread over width: 3 bars,
            // B 300 and inset 38 give 224 mm, bars at -112, 0 and 112; one bar sits on the axis.
            XYZ side = geometry.DirectionOfY * (barType.Number > 1 ? width / 2 : 0);
            return new List<RalvoZaDataForShape>
            {
                XcRebarDataUtilitys.CreateBars(name, barType, _beam.Id, (geometry.RealStartPoint + geometry.Direction * Cover - side).SetValueOfZ(z),
                    (geometry.RealEndPoint - geometry.Direction * Cover - side).SetValueOfZ(z), geometry.DirectionOfY, barType.Number, width)
            };
        }

        /// <summary>
        /// 保护层厚度（内部单位）：梁的数据给出的，否则 DefaultCover
        /// </summary>
        private double Cover => (_beam.UiBeam?.Cover > 0 ? _beam.UiBeam.Cover : DefaultCover).MmToFeet();

        /// <summary>
        /// 梁的箍筋；没有箍筋文字或没有间距时为 null
        /// </summary>
        private RalvoZaGeo Stirrup => XcRebarDataUtilitys.GetSpacedRebarGeo(_beam.BeamRebarInfo.Stirrup);

        /// <summary>
        /// 箍筋直径（内部单位），没有箍筋时为 0
        /// </summary>
        private double StirrupDiameter => (Stirrup?.Diameter ?? 0).MmToFeet();

        private void CheckRulues(RalvoZaGeo rebarInfo, double xVecOffset, int i, RalvoZaDataForShape beamRebar)
        {
            throw new System.ApplicationException();
        }
    }
}
