// Stand-in of the CAD import library's screen painter (the library is not served): only what the project calls.
using System;
using System.Drawing;

namespace CADImport
{
    /// <summary>
    /// Draws a drawing on the screen. The stand-in draws nothing and keeps only the view: the
    /// screen point of the drawing's origin and the pixels per drawing unit (y pointing up).
    /// </summary>
    public class CADGDIPainter
    {
        public PointF Origin;
        public double Scale = 1.0;

        /// <summary>A drawing point as a screen point.</summary>
        public Point GetPoint(DPoint point)
        {
            return new Point((int)Math.Round(Origin.X + point.x * Scale), (int)Math.Round(Origin.Y - point.y * Scale));
        }

        /// <summary>A screen point as a drawing point.</summary>
        public DPoint GetCADCoords(float x, float y)
        {
            return new DPoint((x - Origin.X) / Scale, (Origin.Y - y) / Scale, 0.0);
        }
    }
}
