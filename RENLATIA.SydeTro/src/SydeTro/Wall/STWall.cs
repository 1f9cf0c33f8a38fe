/*
 * STWall is a wall segment whose axis runs from Start to End. Its shape comes from Height,
 * Thickness and the two end offsets OffsetZ1 and OffsetZ2. Setting Thickness recomputes Area and
 * raises a rebar-property notification, and setting Height or IsBearing also notifies. SetOffset
 * first removes RealTopOffset along the current top edge, then sets new rounded offsets from the
 * picked vectors, then applies RealTopOffset along the new edge. It uses GetOffsetV and GetMatrix
 * to turn the offset, which is measured square to the slanted top, into vertical amounts. Update
 * copies and IsEquals compares all of these fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;
using RENLATIA.SydeTro.Column.Rect;
using RENLATIA.SydeTro.Floor;
using RENLATIA.SydeTro.Fitting;
using RENLATIA.SydeTro.Longitudinal;
using RENLATIA.SydeTro.Specialized;
using RENLATIA.SydeTro.Beam.Rect;
using RENLATIA.SydeTro.Utils;

namespace RENLATIA.SydeTro.Wall
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read STWallC instances through STWall-typed
    /// references.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(STWallC))]
    /// <summary>
    /// 墙的基类.
    ///   墙属性说明:
    ///       1.StartPoint/EndPoint: 轴线起始点
    ///       2.Width: 材料宽度
    /// </summary>
    public class STWall : STAreaSegment
    {
        double _height;                     // 墙高度
        double _thickness;                  // 墙厚度
        private bool _isBearing;           // 是否承重
        private double _offset1;
        private double _offset2;
        private double _offsetD;
        private double _realTopOffset;

        /// <summary>
        /// Unlike Thickness and Height, this setter notifies on every assignment, even when the
        /// value is unchanged.
        /// </summary>
        public bool IsBearing
        {
            get { return _isBearing; }
            set
            {
                _isBearing = value;
                InvokePropertyChanged(new RENLATIA.SydeTro.Specialized.BaseStNeedRebarPropertyArgs(RENLATIA.SydeTro.Specialized.BaseStNeedRebarProperty.IsBearing));
            }
        }

        private List<GePoint3d> _polygon = new List<GePoint3d>();
        /// <summary>
        /// 墙面轮廓点,由 SetPolygon 排序后存入
        /// </summary>
        public List<GePoint3d> Polygon { get { return _polygon; } set { _polygon = value; } }

        /// <summary>
        /// 墙在所在标准层中的标识
        /// </summary>
        public string SIDInStorey { get; set; }

        /// <summary>
        /// 墙的平面面积: axis length times thickness, worked out again when the thickness changes.
        /// </summary>
        [XmlIgnore]
        public double Area { get; private set; }

        private void CalcArea()
        {
            // Area is the axis length times the thickness. For example, a 6000 long axis with
            // thickness 200 gives 1,200,000. Only the Thickness setter calls this, so a moved axis
            // is not reflected until the thickness changes.
            Area = Start.Position.DistanceTo(End.Position) * _thickness;
        }

        /// <summary>
        /// 轴线始端、末端
        /// </summary>
        [XmlIgnore]
        public STWallEnd Start { get { return new STWallEnd(Longitudinal.Start); } }
        /// <summary>
        /// Start and End wrap the longitudinal ends in a new STWallEnd on every read.
        /// </summary>
        [XmlIgnore]
        public STWallEnd End { get { return new STWallEnd(Longitudinal.End); } }

        /// <summary>
        /// The level of the document the wall stands on (see STQueryHelper.LevelAt); null outside a
        /// document.
        /// </summary>
        [XmlIgnore]
        public STLevel Level
        {
            get { return DataS.STQueryHelper.LevelAt(Document, Start.Position.Z); }
        }

        /// <summary>
        /// The concrete of the wall; null when its material is not concrete.
        /// </summary>
        [XmlIgnore]
        public RENLATIA.SydeTro.Rebar.ConcretePro Fc
        {
            get { return Material is RENLATIA.SydeTro.Material.Concrete concrete ? new RENLATIA.SydeTro.Rebar.ConcretePro(concrete.Level) : null; }
        }

        /// <summary>
        /// The point on the top of the wall straight above point.
        /// </summary>
        public GePoint3d GetTopPoint(GePoint3d point)
        {
            // Moves straight up by Height, ignoring OffsetZ1 and OffsetZ2.
            return point + GeVector3d.ZAxis * Height;
        }

        public double OffsetZ1 { get { return _offset1; } set { _offset1 = value; } }

        public double OffsetZ2 { get { return _offset2; } set { _offset2 = value; } }

        public double OffsetD { get { return _offsetD; } set { _offsetD = value; } }

        /// <summary>
        /// 墙顶相对于相邻构件的偏移, measured square to the top of the wall.
        /// </summary>
        public double RealTopOffset { get { return _realTopOffset; } set { _realTopOffset = value; } }

        /// <summary>
        /// The top edge of the wall, from the top of its start to the top of its end: the axis with
        /// the rise OffsetZ2 - OffsetZ1.
        /// </summary>
        public GeVector3d GetOffsetV()
        {
            return GePoint3d.CalcVector(Start.Position, End.Position) + GeVector3d.ZAxis * (OffsetZ2 - OffsetZ1);
        }

        /// <summary>
        /// The rotation that tilts the horizontal direction of v up to v (about the horizontal
        /// normal of v); a vertical or zero v gives the identity.
        /// </summary>
        public static Matrix3d GetMatrix(GeVector3d v)
        {
            // Worked example: v = (1, 0, 1) gives h = 1 and angle = 45°. The axis is (0, -1, 0),
            // so a quaternion about that axis tilts the +X direction up toward v.
            double h = Math.Sqrt(v.X * v.X + v.Y * v.Y);
            if (h < Utils.Global.DoubleEqlTorlenrace)
                return Matrix3d.kIdentity;
            double angle = Math.Atan2(v.Z, h);
            // axis = horizontal direction x Z = (y, -x, 0) / h
            double ax = v.Y / h, ay = -v.X / h;
            double s = Math.Sin(angle / 2);
            var q = new Quaternion(Math.Cos(angle / 2), ax * s, ay * s, 0);
            return new Matrix3d(ref q);
        }

        /// <summary>
        /// 获取或设置墙厚度
        /// </summary>
        public double Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                // Area is recomputed before listeners are told, so a handler reading Area sees the
                // new value.
                if (_thickness != value)
                {
                    _thickness = value;
                    CalcArea();
                    InvokePropertyChanged(new RENLATIA.SydeTro.Specialized.BaseStNeedRebarPropertyArgs(RENLATIA.SydeTro.Specialized.BaseStNeedRebarProperty.Thickness));
                }
            }
        }
        /// <summary>
        /// 获取或设置墙高度
        /// </summary>
        public double Height
        {
            get
            {
                return _height;
            }
            set
            {
                // Height does not affect Area, so only the notification is raised.
                if (_height != value)
                {
                    _height = value;
                    InvokePropertyChanged(new RENLATIA.SydeTro.Specialized.BaseStNeedRebarPropertyArgs(RENLATIA.SydeTro.Specialized.BaseStNeedRebarProperty.Height));
                }
            }
        }
        public double HeightReal
        {
            // Example: Height 3000, OffsetZ1 100 and OffsetZ2 -50 give 3050.
            get { return Height + OffsetZ1 + OffsetZ2; }
        }

        /// <summary>
        /// Four polygon points count as rectangular; no angles are checked.
        /// </summary>
        public bool IsRect => Polygon.Count == 4;

        public override RENLATIA.SydeTro.Category Category
        {
            get { return RENLATIA.SydeTro.Category.IWall; }
        }

        [XmlIgnore]
        public override RENLATIA.SydeTro.STType STType { get { return base.STType; } set { base.STType = value; } }

        public override GePoint3d GetEndPointOnlyLine(int index)
        {
            var zv = Height;

            // Both end-point overrides lift the base point by Height, so they return points on the
            // top of the wall.
            return base.GetEndPointOnlyLine(index) + GeVector3d.ZAxis * zv;
        }
        public override GePoint3d GetEndPoint(int index)
        {
            var zv = Height;

            return base.GetEndPoint(index) + GeVector3d.ZAxis * zv;
        }

        public override void Swap()
        {
            base.Swap();
        }

        public override string ToString()
        {
            return string.Format("{0}_{1}:{2}_{3}_h{4}_c{5}", STType, SID, _thickness, _height, _offset1, _offset2);
        }
        public override bool Update(STModelObject obj)
        {
            // Fields are written directly, so no property-change notification is raised and Area
            // is left as it was.
            if (base.Update(obj))
            {
                if (obj is STWall)
                {
                    STWall wall = obj as STWall;
                    _height = wall._height;
                    _thickness = wall._thickness;
                    _isBearing = wall._isBearing;

                    _offset1 = wall._offset1;
                    _offset2 = wall._offset2;
                    _offsetD = wall._offsetD;
                    _realTopOffset = wall._realTopOffset;

                    return true;
                }
            }
            return false;
        }
        public override bool IsEquals(object obj)
        {
            if (base.IsEquals(obj))
            {
                if (obj is STWall)
                {
                    STWall wall = obj as STWall;
                    // Only thickness is compared with a tolerance; height and the four offsets
                    // must match exactly.
                    return (_height == wall._height) && (Math.Abs(_thickness - wall.Thickness) < Utils.Global.DoubleEqlTorlenrace) && (_isBearing == wall.IsBearing)
                        && _offset1 == wall._offset1 && _offset2 == wall._offset2 && _offsetD == wall._offsetD && _realTopOffset == wall._realTopOffset;
                }
            }
            return false;
        }

        public override void SetOffset(GeVector3d start, GeVector3d end)
        {
            //将相对于相邻构件的偏移去掉
            GeVector3d delt = GetOffsetV();
            // Rotating ZAxis × RealTopOffset by the inverse of the top edge's tilt gives the
            // vertical share of an offset measured square to the slanted top. On a level top the
            // matrix is the identity and real.Z equals RealTopOffset.
            Matrix3d mat = GetMatrix(delt);
            mat = mat.Inverse();
            GeVector3d real = GeVector3d.ZAxis * RealTopOffset;
            real = real.TransformBy(mat);
            // Adding to OffsetZ1 and subtracting from OffsetZ2 takes the offset off the two ends.
            // The step after the new offsets are set mirrors this.
            OffsetZ1 += real.Z;
            OffsetZ2 -= real.Z;

            ///将框选的点前移一段距离
            var v1 = GePoint3d.CalcVector(Start.Position, End.Position);
            // Axis × Z gives a horizontal vector square to the wall, normalized so the lengths
            // below come out in model units.
            v1 = v1.CrossProduct(GeVector3d.ZAxis);
            v1.Normalize();

            //计算offset数据
            var alpha = RENLATIA.XcGeometry.GeVector3d.AngleBetween(end, v1);
            // With v1 a unit vector, |start × v1| is the length of start's part square to v1.
            // Multiplying by the tangent of the angle between end and v1 gives the distance along
            // v1.
            var dt = start.CrossProduct(v1).Length;
            dt = dt * Math.Tan(alpha);
            var dlt = dt * v1;
            var vn = GeVector3d.ZAxis.CrossProduct(v1);
            var dlt1 = dlt.ProjectTo(v1);
            var dlt2 = dlt.ProjectTo(vn);

            //设置三个偏移属性(注意进行四舍五入)
            OffsetZ1 = dlt.Z == 0 ? 0 : Math.Round(Math.Abs(dlt.Z / 2), 0) * dlt.Z / Math.Abs(dlt.Z);
            OffsetZ2 = dlt.Z == 0 ? 0 : Math.Round(Math.Abs(dlt.Z / 2), 0) * dlt.Z / Math.Abs(dlt.Z);
            // Same sign-restoring rounding on dlt1.Z; 0 if dlt1.Z is 0.
            OffsetD = dlt1.Z == 0 ? 0 : Math.Round(Math.Abs(dlt1.Z), 0) * dlt1.Z / Math.Abs(dlt1.Z);

            //将相对于相邻构件的偏移建立
            var delt1 = GetOffsetV();
            // The top edge is recomputed from the new offsets and rotated forward, not inverted,
            // so RealTopOffset is put back square to the new slanted top.
            var mat1 = GetMatrix(delt1);
            var real1 = GeVector3d.ZAxis * RealTopOffset;
            real1 = real1.TransformBy(mat1);
            OffsetZ1 -= real1.Z;
            OffsetZ2 += real1.Z;
        }

        public override double GetOffsetY(LongBase curve, bool? bNear = true, double dDist = 0)
        {
            double z = base.GetOffsetY(curve, bNear, dDist);
            // Only the far end of the floor whose Id equals SIDInStorey skips OffsetZ2. A bNear of
            // null is not false, so it gets the offset like the near end.
            if (curve is STFloor && curve.Id == SIDInStorey && bNear == false)
            { //标准层远端不进行处理
            }
            else
            {
                z += this.OffsetZ2;
            }
            return z;
        }

        public void SetPolygon(IEnumerable<GePoint3d> polygon)
        {
            // Points are mapped into the wall plane (start, end and the top of start), sorted by
            // plane X then Y, and mapped back. OrderBy is stable, so the first Z ordering only
            // decides between points with equal plane coordinates.
            var oPoly = polygon.OrderBy(GetZ).ToList();
            var pts = from GePoint3d pnt in oPoly
                      select pnt.Convert2d(new RENLATIA.XcGeometry.GePlane(this.Start.Position, this.End.Position, this.GetTopPoint(this.Start.Position)));
            Polygon = pts.OrderBy(p => p.X).ThenBy(p => p.Y).Select(p => p.Convert3d(new RENLATIA.XcGeometry.GePlane(this.Start.Position, this.End.Position, this.GetTopPoint(this.Start.Position)))).ToList();
        }

        private static double GetZ(GePoint3d point)
        {
            return point.Z;
        }
    }
}
