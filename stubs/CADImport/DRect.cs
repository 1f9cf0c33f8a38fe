// Stand-in of the CAD import library's box type (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A box in drawing units (y pointing up).</summary>
    public struct DRect
    {
        public double left;
        public double top;
        public double right;
        public double bottom;
        public double z1;
        public double z2;

        /// <summary>The empty box: expanding it by a point gives the box of that point.</summary>
        public static DRect BadRect
        {
            get
            {
                DRect r;
                r.left = r.bottom = r.z1 = double.MaxValue;
                r.right = r.top = r.z2 = -double.MaxValue;
                return r;
            }
        }

        public static DRect Empty
        {
            get { return new DRect(); }
        }

        public double Width
        {
            get { return right - left; }
        }

        public double Height
        {
            get { return top - bottom; }
        }

        public DPoint TopLeft
        {
            get { return new DPoint(left, top, z1); }
        }

        public DPoint BottomRight
        {
            get { return new DPoint(right, bottom, z2); }
        }

        /// <summary>Makes the box the box of its four corners moved by the matrix.</summary>
        public void TransRectCorners(CADMatrix matrix)
        {
            DPoint[] corners = { new DPoint(left, top, z1), new DPoint(right, top, z1), new DPoint(right, bottom, z2), new DPoint(left, bottom, z2) };
            this = BadRect;
            foreach (DPoint corner in corners)
            {
                double x = 0, y = 0, z = 0;
                CADMath.GetTransPointCoords(corner, matrix, ref x, ref y, ref z);
                Expand(new DPoint(x, y, z));
            }
        }

        public static explicit operator DRect(System.Drawing.RectangleF rect)
        {
            DRect r = new DRect();
            r.left = rect.Left;
            r.top = rect.Top;
            r.right = rect.Right;
            r.bottom = rect.Bottom;
            return r;
        }

        public static explicit operator System.Drawing.RectangleF(DRect rect)
        {
            return System.Drawing.RectangleF.FromLTRB((float)rect.left, (float)rect.top, (float)rect.right, (float)rect.bottom);
        }

        /// <summary>Grows the box to hold the point.</summary>
        public void Expand(DPoint point)
        {
            if (point.x < left) left = point.x;
            if (point.x > right) right = point.x;
            if (point.y < bottom) bottom = point.y;
            if (point.y > top) top = point.y;
            if (point.z < z1) z1 = point.z;
            if (point.z > z2) z2 = point.z;
        }
    }
}
