using System;
using System.ComponentModel;
using System.Xml.Serialization;
using RENLATIA.XcGeometry;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// A point of an outline or curve as the model stores it: three coordinates that can be
    /// changed in place and are written as XML attributes.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Point
    {
        private double _x;
        private double _y;
        private double _z;

        public Point()
        {
        }

        public Point(double x, double y, double z)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public Point(GePoint3d point) : this(point.X, point.Y, point.Z)
        {
        }

        public Point(Point point) : this(point.X, point.Y, point.Z)
        {
        }

        [XmlAttribute]
        public double X { get { return _x; } set { _x = value; } }

        [XmlAttribute]
        public double Y { get { return _y; } set { _y = value; } }

        [XmlAttribute]
        public double Z { get { return _z; } set { _z = value; } }

        /// <summary>Offset applied at the start of the curve the point begins.</summary>
        public GeVector3d Offset1 { get; set; }

        /// <summary>Offset applied at the end of the curve the point ends.</summary>
        public GeVector3d Offset2 { get; set; }

        [XmlIgnore]
        public GePoint3d Coordinate => ToPoint3d();

        public double GetX()
        {
            return _x;
        }

        public double GetY()
        {
            return _y;
        }

        /// <summary>
        /// Distance in plan, Z left out.
        /// </summary>
        public double Distance2D(Point point)
        {
            return Math.Sqrt((_x - point._x) * (_x - point._x) + (_y - point._y) * (_y - point._y));
        }

        public GePoint3d ToPoint3d()
        {
            return new GePoint3d(_x, _y, _z);
        }

        public double DistanceTo(Point point)
        {
            return ToPoint3d().DistanceTo(point.ToPoint3d());
        }

        public static implicit operator GePoint3d(Point point)
        {
            return point.ToPoint3d();
        }

        public static GeVector3d operator -(Point a, Point b)
        {
            return new GeVector3d(a._x - b._x, a._y - b._y, a._z - b._z);
        }

        public static Point operator +(Point p, GeVector3d v)
        {
            return new Point(p._x + v.X, p._y + v.Y, p._z + v.Z);
        }

        public static Point operator -(Point p, GeVector3d v)
        {
            return new Point(p._x - v.X, p._y - v.Y, p._z - v.Z);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", _x, _y, _z);
        }
    }
}
