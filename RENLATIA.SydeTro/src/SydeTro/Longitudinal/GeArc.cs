using System;

namespace RENLATIA.SydeTro.Longitudinal
{
    /// <summary>
    /// The plane angles of an arc's ends about its center, measured from the X axis and turning
    /// about the arc's normal (the arcs here lie in plan).
    /// </summary>
    public class GeArc
    {
        private readonly double _startAngle;
        private readonly double _endAngle;

        private GeArc(double startAngle, double endAngle)
        {
            _startAngle = startAngle;
            _endAngle = endAngle;
        }

        public static GeArc GetGeArcFrom(Arc arc)
        {
            double sign = arc.Normal.Z < 0 ? -1 : 1;
            Func<Point, double> angleOf = (p) =>
            {
                double a = Math.Atan2(sign * (p.Y - arc.Center.Y), p.X - arc.Center.X);
                return a < 0 ? a + 2 * Math.PI : a;
            };
            return new GeArc(angleOf(arc.Start), angleOf(arc.End));
        }

        public void GetAngles(out double startAngle, out double endAngle)
        {
            startAngle = _startAngle;
            endAngle = _endAngle;
        }
    }
}
