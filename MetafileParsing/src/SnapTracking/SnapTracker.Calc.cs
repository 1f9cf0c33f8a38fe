using System;
using System.Drawing;
using CADImport;
using CADImport.FaceModule.SnapModule;

namespace SnapTracking
{
	partial class SnapTracker
	{
		#region GetOffset
		/// <summary>
		/// The point inside the drawing rectangle, as the screen offset the image converts to
		/// drawing coordinates.
		/// </summary>
		private SizeF GetOffset(float x, float y, RectangleF rect)
		{
			return new SizeF(x, y);
		}
		#endregion

		#region CalcEndPoint
		/// <summary>
		/// Snaps to an end of the segment p1-p2 that lies in the box (the nearer one to point when
		/// both do), else to its middle when that lies in the box; else point stays.
		/// </summary>
		private DPoint CalcEndPoint(DPoint p1, DPoint p2, DPoint point, DRect box)
		{
			bool in1 = InBox(p1, box);
			bool in2 = InBox(p2, box);
			if (in1 || in2)
			{
				_SnapMode = SnapMode.End;
				if (in1 && (!in2 || Distance(p1, point) <= Distance(p2, point)))
					return p1;
				return p2;
			}
			DPoint mid = new DPoint((p1.x + p2.x) / 2, (p1.y + p2.y) / 2, (p1.z + p2.z) / 2);
			if (InBox(mid, box))
			{
				_SnapMode = SnapMode.Middle;
				return mid;
			}
			return point;
		}
		#endregion

		#region CalcPolyEndPoint
		/// <summary>
		/// Keeps the segment p1-p2 in p when it passes nearer to point than dist, the nearest so
		/// far; b tells that p holds a segment.
		/// </summary>
		private void CalcPolyEndPoint(DPoint p1, DPoint p2, DPoint point, ref DPoint defp, DRect box, ref double dist, ref bool b, ref DPoint[] p)
		{
			double dx = p2.x - p1.x, dy = p2.y - p1.y;
			double len = dx * dx + dy * dy;
			double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.x - p1.x) * dx + (point.y - p1.y) * dy) / len));
			double d = Distance(new DPoint(p1.x + t * dx, p1.y + t * dy, 0), point);
			if (d < dist)
			{
				dist = d;
				p[0] = p1;
				p[1] = p2;
				b = true;
			}
		}
		#endregion

		private static bool InBox(DPoint point, DRect box)
		{
			return point.x >= box.left && point.x <= box.right && point.y >= box.bottom && point.y <= box.top;
		}

		private static double Distance(DPoint a, DPoint b)
		{
			double dx = a.x - b.x, dy = a.y - b.y;
			return Math.Sqrt(dx * dx + dy * dy);
		}
	}
}
