using PvLogiciels.dotNetProtector.Runtime;
using System;

namespace RENLATIA.XcGeometry
{
    /// <summary>
    /// 3D的圆弧
    /// </summary>
    [Serializable]
    public class GeArc3d
    {
        private GePoint3d _center;
        private GeDirection3d _xdirection;
        private GeDirection3d _ydirection;
        private GePoint3d _starPoint;
        private GePoint3d _endPoint;
        private double _radius;
        private GePlane _plane;
        /// <summary>
        /// 圆心
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GePoint3d Center
        {
            get
            {
                return _center;
            }
            set
            {
                this._center = value;
            }
        }
        /// <summary>
        /// 平面法线
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GeDirection3d Normal
        {
            get
            {
                // The normal is X cross Y, following the right-hand rule; for
                // X=(1,0,0) and Y=(0,1,0) it is (0,0,1).
                return this._xdirection.CrossProduct(this._ydirection);
            }
        }
        /// <summary>
        /// 起点
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GePoint3d StartPoint
        {
            get
            {
                return _starPoint;
            }
            private set
            {
                _starPoint = value;
            }
        }
        /// <summary>
        /// 终点
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GePoint3d EndPoint
        {
            get
            {
                return _endPoint;
            }
            private set
            {
                _endPoint = value;
            }
        }
        /// <summary>
        /// 平面X方向
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GeDirection3d XDirection
        {
            get
            {
                return _xdirection;
            }

        }
        /// <summary>
        /// 平面Y方向
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GeDirection3d YDirection
        {
            get
            {
                return _ydirection;
            }
        }
        /// <summary>
        /// 半径
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public double Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
            }
        }

        /// <summary>
        /// 起始角
        /// </summary>
        public double StartAngle { get; private set; }

        /// <summary>
        /// 终止角
        /// </summary>
        public double EndAngle { get; private set; }

        /// <summary>
        /// 圆弧所在平面
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GePlane Plane
        {
            get
            {
                return _plane;
            }
            private set
            {
                this._plane = value;
            }
        }
        /// <summary>
        /// 弧长
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public double Length
        {
            get
            {
                // Length is the sweep from Angle times the radius.
                return this.Angle() * this.Radius;
            }
        }


        /// <summary>
        /// 计算圆心角
        /// </summary>
        /// <returns>圆心角</returns>
        [Protect(ProtectMark.VMOpt)]
        public double Angle()
        {
            // The sweep is folded only beyond a full turn and then made positive, so a full circle
            // from 0 to 2pi gives 2pi, and a 270-degree span gives 270 degrees.
            var sweep = EndAngle - StartAngle;

            var halfturn=Math.PI;
            if (sweep > 2 * halfturn) sweep = sweep % (2 * halfturn);
            else if(sweep < -2 * halfturn) sweep = sweep % (2 * halfturn);
            return Math.Abs(sweep);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GeArc3d()
        {
            // The default arc is a unit full circle in the XY plane at the origin, with its start
            // and end points at (1,0,0) on the circle.
            _center = GePoint3d.Origin;
            _xdirection = GeDirection3d.AxisX;
            _ydirection = GeDirection3d.AxisY;
            _plane = new GePlane(_center, GeDirection3d.AxisZ);
            StartPoint = new GePoint3d(1.0, 0, 0);
            _endPoint = new GePoint3d(1.0, 0, 0);
            _radius = 1.0;
            StartAngle = 0;
            EndAngle = 2 * Math.PI;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GeArc3d(GePlane plane, double radius, double startAngle, double endAngle)
        {
            Plane = plane;
            // X and Y come from the plane's own axis system, so the angles are measured from that
            // plane's X axis.
            var xDirection = plane.AxisSystem.Transform.VectorizeX();
            var yDirection = plane.AxisSystem.Transform.VectorizeY();
            _xdirection = new GeDirection3d(xDirection);
            _ydirection = new GeDirection3d(yDirection);
            _radius = radius;
            _center = plane.Origin;
            StartAngle = startAngle;
            EndAngle = endAngle;
            // Start point is centre plus r(cos a X + sin a Y); for r=2 and a=pi/2 it is the centre
            // plus 2Y.
            StartPoint = this._center + radius * (_xdirection * Math.Cos(startAngle) + _ydirection * Math.Sin(startAngle));
            _endPoint = this._center + radius * (_xdirection * Math.Cos(endAngle) + _ydirection * Math.Sin(endAngle));
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public GeArc3d(GePoint3d center, double radius, double startAngle, double endAngle, GeDirection3d xAxis, GeDirection3d yAxis)
        {
            // The stored directions are normalised, but the point formulas below use the raw xAxis
            // and yAxis, so these must be unit and at right angles for the points to lie on the
            // circle.
            _xdirection = xAxis.Normalize();
            _ydirection = yAxis.Normalize();

            Plane = new GePlane(center, xAxis, yAxis);
            _center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
            double startX = Radius * Math.Cos(StartAngle);
            double startY = Radius * Math.Sin(StartAngle);
            double endX = Radius * Math.Cos(EndAngle);
            double endY = Radius * Math.Sin(EndAngle);
            StartPoint = new GePoint3d(startX * xAxis.X + startY * yAxis.X + Plane.Origin.X, startX * xAxis.Y + startY * yAxis.Y + Plane.Origin.Y, startX * xAxis.Z + startY * yAxis.Z + Plane.Origin.Z);
            EndPoint = new GePoint3d(endX * xAxis.X + endY * yAxis.X + Plane.Origin.X, endX * xAxis.Y + endY * yAxis.Y + Plane.Origin.Y, endX * xAxis.Z + endY * yAxis.Z + Plane.Origin.Z);
        }

        /// <summary>
        /// 用三点画圆弧
        /// </summary>
        [Protect(ProtectMark.VMOpt)]
        public static GeArc3d CreateArc3d(GePoint3d center, GePoint3d star, GePoint3d end)
        {
            // Moving the points by the negated centre makes the vectors used below point from
            // the centre to each point.
            end = end - center;
            star = star - center;

            // Equal points, or a point at the centre, give null
            // instead of an arc.
            if (end == star || end == GePoint3d.Origin || star == GePoint3d.Origin) return null;
            // The radius is taken from the end point only; the start point's distance is not
            // checked to match.
            double arcRadius = end.GetAsVector3d().GetLength();
            GeDirection3d xdirection = new GeDirection3d(star);
            var arcNormal = xdirection.CrossProduct(new GeDirection3d(end));

            var ydirection = arcNormal.CrossProduct(xdirection);
            var arcPlane = new GePlane(center, xdirection, ydirection);
            var endAngle = end.GetAsVector3d().AngleOnPlane(arcPlane);
            // The arc always starts at angle 0 on the plane's X axis, which is the start
            // direction.
            return new GeArc3d(arcPlane, arcRadius, 0, endAngle);
        }

        /// <summary>
        /// 计算圆弧上某点的切线方向
        /// </summary>
        /// <param name="point">圆弧上的点</param>
        /// <param name="tangentDir">切线方向</param>
        /// <param name="isAcw">圆弧的旋转方向：逆时针</param>
        /// <returns>如果点在圆弧上则返回True，否则返回False</returns>
        [Protect(ProtectMark.VMOpt)]
        public bool GetArcTangentDir(GePoint3d point, out GeDirection3d tangentDir, bool isAcw = true)
        {
            tangentDir = default(GeDirection3d);
            if (!IsOnArc(point)) return false;
            var cVector = new GeVector3d(Center, point);
            // Exact vector equality is used here, so the first branch is taken only when the cross
            // product matches YDirection exactly.
            if (cVector.CrossProduct(XDirection) == YDirection)
            {
                tangentDir = isAcw ? new GeDirection3d(cVector.CrossProduct(Normal)) : new GeDirection3d(Normal.CrossProduct(cVector));
            }
            else
            {
                tangentDir = isAcw ? new GeDirection3d(Normal.CrossProduct(cVector)) : new GeDirection3d(cVector.CrossProduct(Normal));
            }
            return true;

        }

        /// <summary>
        /// 获取圆弧起点的切线方向
        /// </summary>
        /// <param name="isAcw">圆弧的旋转方向：逆时针</param>
        /// <returns>圆弧起点的切线方向</returns>
        [Protect(ProtectMark.VMOpt)]
        public GeDirection3d GetStartDir(bool isAcw = true)
        {
            GeVector3d c = new GeVector3d(Center, StartPoint);
            return isAcw ? Normal.CrossProduct(new GeDirection3d(c)) : new GeDirection3d(c).CrossProduct(Normal);
        }

        /// <summary>
        /// 获取圆弧终点的切线方向
        /// </summary>
        /// <param name="isAcw">圆弧的旋转方向：逆时针</param>
        /// <returns>圆弧终点的切线方向</returns>
        [Protect(ProtectMark.VMOpt)]
        public GeDirection3d GetEndDir(bool isAcw = true)
        {
            GeVector3d c = new GeVector3d(Center, EndPoint);
            return isAcw ? Normal.CrossProduct(new GeDirection3d(c)) : new GeDirection3d(c).CrossProduct(Normal);
        }

        /// <summary>
        /// 判断点是不是在圆弧上
        /// </summary>
        /// <param name="point">测试点</param>
        /// <returns>如果点在圆弧上则返回True，否则返回False</returns>
        [Protect(ProtectMark.VMOpt)]
        public bool IsOnArc(GePoint3d point)
        {
            // The plane test and the circle test (within 1e-8) are both required; the angle range
            // between start and end is not checked.
            bool bOnPlane = Plane.IsOn(point);
            var pc = new GeVector3d(Center, point);
            // The direction runs from the centre to the point.
            var dir = new GeDirection3d(Center, point);
            bool bOnCircle = Math.Abs(pc.GetLength() - Radius) < 1e-8;
            if (!bOnCircle || !bOnPlane) return false;
            // X cross an in-plane direction lies along the normal, or is zero where that direction
            // runs along X, as at a start point at angle 0.
            var c = XDirection.CrossProduct(dir);
            return c == Normal || c == Normal.Negate() || dir.IsParallelTo(XDirection);
        }
    }
}
