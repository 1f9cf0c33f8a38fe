/*
 * Finds the entity under a screen point and works out the point to snap to, both in drawing
 * coordinates and on screen. It also draws the snap marker with XOR pens. DrawSnapTrace runs the
 * whole cycle: erase the previous marker, hit-test through the image selector, compute the snap
 * point, then draw a square of ±Size pixels around it. SetRealSnapPoint changes SnapMode, and Draw
 * uses SnapMode to choose the marker shape, so calls must keep the order that erases with the mode
 * used to draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CADImport;
using CADImport.FaceModule;
using CADImport.FaceModule.SnapModule;


namespace SnapTracking
{
	/// <summary>
	/// Snapping Module class
	/// </summary>

    partial class SnapTracker
    {

        // Instance Members
        private Rectangle _BoundsRect;
        /// <summary>
        /// Screen position of the last result: the snapped point on a hit, or the raw cursor
        /// otherwise.
        /// </summary>
        private Point _Point;
        /// <summary>
        /// Drawing-space counterpart of _Point.
        /// </summary>
        private DPoint _Real;
        private CADEntity _SnapObjec;
        private bool _Enable;
        private SnapMode _SnapMode;
        /// <summary>
        /// Half-width in pixels of the marker square.
        /// </summary>
        private int _Size;
        private bool _IsObject;
        /// <summary>
        /// True when the last hit returned a Marker; SetRealSnapPoint then snaps to _Marker.
        /// </summary>
        private bool _IsMarker;
        private DPoint _Marker;

        // Instance Properties
        public bool IsObject
        {
            get { return _IsObject; }
        }

        public int Size
        {
            get
            {
                return _Size;
            }

            set
            {
                // Zero and negative sizes are ignored and the old value stays.
                if (value > 0)
                    _Size = value;
            }
        }

        /// <summary>
        /// Overwritten by SetRealSnapPoint on every hit, so values set here last only until the
        /// next snap.
        /// </summary>
        public SnapMode SnapMode
        {
            get
            {
                return _SnapMode;
            }

            set
            {
                _SnapMode = value;
            }
        }

        public Rectangle BoundsRect
        {
            get
            {
                return _BoundsRect;
            }

            set
            {
                _BoundsRect = value;
            }
        }

        public Point ScreenPoint
        {
            get
            {
                return _Point;
            }
        }

        public DPoint RealPoint
        {
            get
            {
                return _Real;
            }
        }


        // Constructors
        public SnapTracker()
        {
            // default constructor

            _BoundsRect = Rectangle.Empty;
            _Point = Point.Empty;
            _Enable = true;
            _SnapMode = SnapMode.Object;
            _Size = 8;
        }


        public bool Enable
        {
            get
            {
                return _Enable;
            }

            set
            {
                _Enable = value;
            }
        }

        #region GetSnapObject
        /// <summary>
        /// Hit-tests through the selector matrix, then snaps within a small box around the hit
        /// position. On a miss it returns null and echoes the cursor point.
        /// </summary>
        public CADEntity GetSnapObject(int x, int y, CADImage img, RectangleF rect)
        {
            CADEntity ent = null;
            if (!_Enable)
                return ent;
            object hit = img.Selector.eab.GetMatrix(x, y, true);
            if (hit is Marker)
            {
                ent = (hit as Marker).Entity;
                _Marker = (hit as Marker).Point;
                _IsMarker = true;
            }
            else
            {
                ent = hit as CADEntity;
                _IsMarker = false;
            }
            if (ent != null)
            {
                _IsObject = true;
                int prec = img.Selector.eab.Precision;
                DPoint p = GetRealPoint(img.Selector.eab.dzq.X, img.Selector.eab.dzq.Y, img, rect);
                // The box starts as BadRect and grows by the four corners at ±Precision pixels
                // around the hit position. With Precision 3 it covers a 6×6-pixel square,
                // expressed in drawing units.
                DRect box = DRect.BadRect;
                DPoint corner = GetRealPoint(img.Selector.eab.dzq.X + prec, img.Selector.eab.dzq.Y + prec, img, rect);
                box.Expand(corner);
                corner = GetRealPoint(img.Selector.eab.dzq.X + prec, img.Selector.eab.dzq.Y - prec, img, rect);
                box.Expand(corner);
                corner = GetRealPoint(img.Selector.eab.dzq.X - prec, img.Selector.eab.dzq.Y - prec, img, rect);
                box.Expand(corner);
                corner = GetRealPoint(img.Selector.eab.dzq.X - prec, img.Selector.eab.dzq.Y + prec, img, rect);
                box.Expand(corner);

                _Real = this.SetRealSnapPoint(ent, p, box);
                // The snapped drawing point is projected back so the marker sits on the geometry,
                // not on the cursor.
                _Point = img.GDIPainter.GetPoint(_Real);
            }
            else
            {
                _IsObject = false;
                _Point = new Point(x, y);
                _Real = GetRealPoint(x, y, img, rect);
            }

            _SnapObjec = ent;
            return ent;
        }
        #endregion

        #region Draw
        public void Draw(Rectangle rect, Control control)
        {
            // XOR drawing: drawing the same rectangle twice restores the screen.
            PenXorDrawing.DrawNodeInCadScreen(SnapMode, rect, control);
        }
        #endregion

        #region DrawSnapTrace
        public bool DrawSnapTrace(int x, int y, Control control, CADImage img, RectangleF rect)
        {
            if (!_Enable)
                return false;
            // Erases before GetSnapObject so the old marker is redrawn with the SnapMode it was
            // drawn with.
            ClearTrace(control);
            CADEntity ent = GetSnapObject(x, y, img, rect);
            if (ent != null)
            {
                // For a point at (100,50) with Size 8 the square is (92,42,16,16).
                _BoundsRect = new Rectangle(_Point.X - _Size, _Point.Y - _Size, _Size * 2, _Size * 2);
                Draw(_BoundsRect, control);
                return true;
            }
            return false;
        }
        #endregion

        #region Calculate Real Coords
        public DPoint GetRealPoint(int x, int y, CADImage img, RectangleF rect)
        {
            // Makes x and y relative to rect's origin, passes them through GetOffset, then
            // converts the result to CAD coordinates.
            SizeF pt = GetOffset(-rect.X + x, -rect.Y + y, rect);
            return img.GetCADCoords(pt.Width, pt.Height);

        }
        #endregion

        #region SetRealSnapPoint
        /// <summary>
        /// A marker hit returns the marker point in Point mode. A box with non-zero z returns the
        /// input point in None mode. Otherwise the mode is Object and the point is chosen by entity
        /// type.
        /// </summary>
        public DPoint SetRealSnapPoint(CADEntity ent, DPoint point, DRect box)
        {
            if (_IsMarker)
            {
                _SnapMode = SnapMode.Point;
                return _Marker;
            }
            SnapMode = SnapMode.None;
            DPoint defp = point;
            if (box.z1 != 0 || box.z2 != 0)
            //3D not supported
                return defp;
            SnapMode = SnapMode.Object;
            // p, dist and b collect the result of CalcPolyEndPoint across every edge; when b is
            // set, CalcEndPoint runs once on the chosen edge p.
            DPoint[] p = new DPoint[2];
            double dist;
            bool b = false;
            switch (ent.EntType)
            {
                case EntityType.Point:
                    {
                        _SnapMode = SnapMode.Point;
                        break;
                    }
                case EntityType.Line:
                    {
                        CADLine l = ent as CADLine;
                        defp = CalcEndPoint(l.Point, l.Point1, point, box);
                        break;
                    }
                case EntityType.Circle:
                case EntityType.Arc:
                case EntityType.Ellipse:
                case EntityType.Polyline:
                case EntityType.LWPolyline:
                case EntityType.Spline:
                case EntityType.Leader:
                    {
                        CADPolylineBase l = ent as CADPolylineBase;
                        // Only shapes with 1 to 4095 points are tested, as count-1 segments plus
                        // the closing segment when Closed.
                        if (l.PolyPoints.Count > 0 && l.PolyPoints.Count < 4096)
                        {
                            dist = double.MaxValue;
                            int count = l.PolyPoints.Count - 1;
                            b = false;
                            for (int i = 0; i < count; i++)
                                CalcPolyEndPoint(l.PolyPoints[i], l.PolyPoints[i + 1], point, ref defp, box, ref dist, ref b, ref p);
                            if (l.Closed)
                                CalcPolyEndPoint(l.PolyPoints[0], l.PolyPoints[count], point, ref defp, box, ref dist, ref b, ref p);
                            if (b)
                                defp = CalcEndPoint(p[0], p[1], point, box);
                        }
                        break;
                    }
                // Counts gives the point count of each run and Points holds flat x,y pairs; st is
                // the first point of the current run. For Counts {3,2}, run 0 tests pairs (0,1)
                // and (1,2), then st becomes 3 and run 1 tests (3,4).
                case EntityType.FlatPoly:
                    {
                        int count = 0;
                        b = false;
                        FlatPoly l = ent as FlatPoly;
                        int ic = l.Counts.Count;
                        for (int i = 0; i < ic; i++)
                        {
                            count += l.Counts[i];
                        }
                        // The total over all runs must be under 4096; otherwise the input point is
                        // kept.
                        if (count < 4096)
                        {
                            dist = double.MaxValue;
                            int st = 0;
                            for (int i = 0; i < ic; i++)
                            {
                                count = l.Counts[i];
                                for (int j = 0; j < count - 1; j++)
                                {
                                    CalcPolyEndPoint(
                                        new DPoint(l.Points[2 * (st + j)], l.Points[2 * (st + j) + 1], 0),
                                        new DPoint(l.Points[2 * (st + j) + 2], l.Points[2 * (st + j) + 3], 0),
                                        point, ref defp, box, ref dist, ref b, ref p);
                                }
                                st += count;
                            }
                            if (b)
                                defp = CalcEndPoint(p[0], p[1], point, box);
                        }
                        break;
                    }
                case EntityType.Solid:
                case EntityType._3DFace:
                case EntityType.Trace:
                    {
                        dist = double.MaxValue;
                        CADSolid l = ent as CADSolid;
                        // Tests the outline Point, Point1, Point3, Point2, closing back to Point.
                        CalcPolyEndPoint(l.Point, l.Point1, point, ref defp, box, ref dist, ref b, ref p);
                        CalcPolyEndPoint(l.Point1, l.Point3, point, ref defp, box, ref dist, ref b, ref p);
                        CalcPolyEndPoint(l.Point2, l.Point3, point, ref defp, box, ref dist, ref b, ref p);
                        CalcPolyEndPoint(l.Point2, l.Point, point, ref defp, box, ref dist, ref b, ref p);
                        if (b)
                            defp = CalcEndPoint(p[0], p[1], point, box);
                        break;
                    }
                // These types keep the input point, in Object mode.
                case EntityType.Insert:
                    {
                        break;
                    }
                case EntityType.Dimension:
                    {
                        break;
                    }
                case EntityType.MText:
                    {
                        break;
                    }
                case EntityType.Text:
                    {
                        break;
                    }
                case EntityType.Attdef:
                    {
                        break;
                    }
                case EntityType.Attrib:
                    {
                        break;
                    }
                case EntityType.Hatch:
                    {
                        break;
                    }
                case EntityType.Viewport:
                    {
                        break;
                    }
            }
            return defp;
        }
        #endregion

        #region ClearTrace
        public void ClearTrace(Control control)
        {
            // Redrawing the stored rectangle with XOR erases it; the rectangle is then emptied.
            Draw(_BoundsRect, control);
            _BoundsRect = Rectangle.Empty;
        }
        #endregion

        #region Refresh Trace
        /// <summary>
        /// Repaints instead of XOR-erasing, with the area grown by 5 pixels on each side. Nothing
        /// happens once the rectangle is empty.
        /// </summary>
        public void RefreshTrace(Control control)
        {
            if (_BoundsRect != Rectangle.Empty)
            {
                Rectangle rct = _BoundsRect;
                rct.Inflate(5, 5);
                control.Invalidate(rct);
                _BoundsRect = Rectangle.Empty;
            }
        }
        #endregion

    }
}
