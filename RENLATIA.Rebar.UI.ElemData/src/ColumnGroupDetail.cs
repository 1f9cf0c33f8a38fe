/*
 * Builds the plan outline, guide lines and corner points for placing ties and bars in one column
 * element, all computed by the constructor in a fixed order. It reads the stored detail from the
 * element's XcColumnDetail parameter, takes the outline from the largest downward planar face,
 * and, when the column is slanted or its location point falls inside that outline, derives the
 * guide lines from it; otherwise it first rebuilds the outline from the largest upward face.
 * Results are left in the public fields LstOutCurve, LstOutPoint, LstGuideLines and LstJjPoints,
 * in Revit's internal feet.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RENLATIA.Common;
using RENLATIA.Common.Model;
using RENLATIA.Common.Revit;
using RENLATIA.Model;
using RENLATIA.Rebar.UI.ElemData.Model;

namespace RENLATIA.Rebar.UI.ElemData
{
    public class ColumnGroupDetail
    {
        /// <summary>
        ///     是否存在弧形edge
        /// </summary>
        public bool HasArcEdge;

        public string RebarTypeName;

        public AutoSetRebarCom ObjCommon;

        internal XcColumnDetail WallColDetail;

        public double InnerOffset;
        public int GjDiameter;
        public string GjBarType;
        public int GjEnrypteSpace;
        public int GjUnEnrypteSpace;
        public int Jjdiameter;
        public List<Line> LstGuideLines;
        public List<Curve> LstOutCurve;
        public List<XYZ> LstOutPoint;

        /// <summary>
        ///     箍筋点
        /// </summary>
        public List<XYZ> LstJjPoints;

        private XcUIBaseColumn _baseColumn;
        private Element _elem;

        public ColumnGroupDetail(Element p_elem,
            int p_conver,
            int p_gjDia,
            int p_Jjdia)
        {
            _elem = p_elem;
            GjDiameter = p_gjDia;
            Jjdiameter = p_Jjdia;
            InnerOffset = p_conver / SysConfigModel.NUMBER_FOOT;
            // GjBarType is not set by this constructor, so GetDetail passes its default null to
            // LoadWallColDectail.
            WallColDetail = GetDetail();
            ObjCommon = new AutoSetRebarCom();
            InitOutLine();
            // Any element that is not a FamilyInstance gives null here, and reading
            // IsSlantedColumn then throws.
            var column = _elem as FamilyInstance;
            var pt = XcElemClassifyUtilitys.GetLocationPoint(column);
            // IsContain tests the location point against the bottom-face outline; a straight
            // column whose point lies outside it takes the other branch.
            if (column.IsSlantedColumn || ObjCommon.IsContain(LstOutPoint, pt))
            {
                InitInnerLine();
                // InnerOffset holds the cover converted to feet, so the guide lines lie inside the outline.
                LstGuideLines = ObjCommon.GetguideLines(LstOutPoint, -InnerOffset);
                // ReSortGj starts with the last start point and repeats it at the end, so
                // LstJjPoints has one more entry than there are guide lines.
                LstJjPoints = ObjCommon.ReSortGj(LstGuideLines.Select(o => o.GetEndPoint(0)).ToList());
            }
            else
            {
                // Replaces LstOutCurve and LstOutPoint with the edges of the largest upward face;
                // the two branches differ only in which face supplies the outline.
                InitOutLine1();
                InitInnerLine();
                LstGuideLines = GetInnerLine();
                LstJjPoints = ObjCommon.ReSortGj(LstGuideLines.Select(o => o.GetEndPoint(0)).ToList());
            }
        }

        /// <summary>
        /// Leaves every field at its default; nothing is computed.
        /// </summary>
        public ColumnGroupDetail()
        {
        }

        public XcColumnDetail GetDetail()
        {
            // The stored detail is loaded only when the parameter text contains both
            // DetailTypeName and BarType.
            if (_elem.ParametersMap.get_Item("XcColumnDetail").AsString() != null &&
                _elem.ParametersMap.get_Item("XcColumnDetail").AsString().Contains("DetailTypeName") &&
                _elem.ParametersMap.get_Item("XcColumnDetail").AsString().Contains("BarType"))
            {
                return _elem.LoadWallColDectail(GjBarType);
            }

            // GetInitDetail repeats the same test, so when it failed here the result is null.
            return GetInitDetail();
        }

        public XcColumnDetail GetInitDetail()
        {
            if (_elem.ParametersMap.get_Item("XcColumnDetail").AsString() != null &&
                _elem.ParametersMap.get_Item("XcColumnDetail").AsString().Contains("DetailTypeName") &&
                _elem.ParametersMap.get_Item("XcColumnDetail").AsString().Contains("BarType"))
            {
                // The extra true argument is the only difference from the load in GetDetail.
                return _elem.LoadWallColDectail(GjBarType, true);
            }

            return null;
        }

        /// <summary>
        ///     初始化外边线
        /// </summary>
        private void InitOutLine()
        {
            LstOutCurve = InitOutLine(_elem);
            LstOutPoint = new List<XYZ>();
            // Start points of the bottom face's edges, arcs included, flattened to Z = 0, one per
            // edge.
            LstOutCurve.ForEach(o => LstOutPoint.Add(o.GetEndPoint(0) - XYZ.BasisZ * o.GetEndPoint(0).Z));
        }

        /// <summary>
        ///     初始化外边线1
        /// </summary>
        private void InitOutLine1()
        {
            PlanarFace face = null;
            LstOutCurve = InitOutLine1(_elem, ref face);
            LstOutPoint = new List<XYZ>();
            LstOutCurve.ForEach(o => LstOutPoint.Add(o.GetEndPoint(0) - XYZ.BasisZ * o.GetEndPoint(0).Z));
        }

        public List<Curve> InitOutLine(Element elment)
        {
            var lstCurve = new List<Curve>();
            var solid = elment.GetSolid();

            // Without a solid, or for an element that is not a FamilyInstance, the list stays
            // empty.
            if (solid != null)
            {
                if (elment is FamilyInstance familyInstance)
                {
                    // Takes the largest downward-facing planar face. Non-planar faces are skipped;
                    // no such face makes First throw.
                    var face = solid.Faces.OfType<PlanarFace>().Where(o => o.FaceNormal.Z < 0).OrderByDescending(n => n.Area)
                        .First();
                    var edgearrays = face.EdgeLoops;
                    foreach (EdgeArray n in edgearrays)
                    {
                        foreach (Edge m in n)
                        {
                            lstCurve.Add(m.AsCurve());
                        }
                    }
                }
            }

            return lstCurve;
        }

        public List<Curve> InitOutLine1(Element elment, ref PlanarFace face)
        {
            var lstCurve = new List<Curve>();
            var solid = elment.GetSolid();
            // face is written only in this case; otherwise the caller's value is kept.
            if (solid != null && elment is FamilyInstance familyInstance)
            {
                // Takes the largest planar face with normal Z > 0, so vertical side faces are excluded.
                face = solid.Faces.OfType<PlanarFace>().Where(o => o.FaceNormal.Z > 0).OrderByDescending(n => n.Area)
                    .First();
                var edgearrays = face.EdgeLoops;
                foreach (EdgeArray n in edgearrays)
                {
                    foreach (Edge m in n)
                    {
                        lstCurve.Add(m.AsCurve());
                    }
                }
            }

            return lstCurve;
        }

        /// <summary>
        ///     初始化内部线
        /// </summary>
        private void InitInnerLine()
        {
            var tlst = new List<Curve>();
            // Edges are kept as curves, so arc edges contribute their start point.
            LstOutCurve.ForEach(o => tlst.Add(o));
            var points = new List<XYZ>();
            tlst.ForEach(o => points.Add(o.GetEndPoint(0) - XYZ.BasisZ * o.GetEndPoint(0).Z));
            // Points with exactly equal X and Y are merged, keeping the first; points that differ
            // slightly stay separate.
            LstOutPoint = points.GroupBy(o => new {o.X, o.Y}).Select(o => o.First()).ToList();
        }

        /// <summary>
        ///     获取内部线
        /// </summary>
        private List<Line> GetInnerLine()
        {
            return ObjCommon.GetguideLines(LstOutPoint, -InnerOffset);
        }

        /// <summary>
        ///     获取外部点集合
        /// </summary>
        /// <returns></returns>
        private List<XYZ> GetOutLinePoints()
        {
            var lstOutLinePoints = new List<XYZ>();

            // ColVertexes are divided by NUMBER_FOOT and shifted by the element's bounding-box
            // minimum in the active view, turning millimetre offsets from that corner into model
            // points; WallColDetail must not be null.
            lstOutLinePoints.AddRange(WallColDetail.ColVertexes.Select(d =>
                new XYZ(d.X, d.Y, d.Z) / SysConfigModel.NUMBER_FOOT + _elem.get_BoundingBox(_elem.Document.ActiveView).Min));

            return lstOutLinePoints;
        }
    }
}
