// Stand-in of the CAD import library's drawing view control (the library is not served): only what the project calls.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CADImport.FaceModule
{
    /// <summary>
    /// The control a drawing is shown in. Plain stand-in: a picture box that draws nothing of its
    /// own and keeps the view: the screen point of the drawing's origin and the pixels per drawing
    /// unit (y pointing up).
    /// </summary>
    public class CADPictureBox : System.Windows.Forms.PictureBox
    {
        private PointF origin;
        private double scale = 1.0;

        /// <summary>Raised when the wheel would scroll the view; a handler sets Handled to keep it still.</summary>
        public event EventHandler<ScrollEventArgsExt> ScrollEvent;

        /// <summary>Drawing units to screen pixels, a new matrix on each call.</summary>
        public Matrix WorldMatrix
        {
            get { return new Matrix((float)scale, 0, 0, (float)-scale, origin.X, origin.Y); }
        }

        /// <summary>The pixels per drawing unit.</summary>
        public double CalZoom()
        {
            return scale;
        }

        /// <summary>Sets the pixels per drawing unit to zoom; the drawing point under the cursor keeps its place on the screen.</summary>
        public void Zoom(double zoom, DPoint center, DPoint cursor)
        {
            float screenX = (float)(origin.X + cursor.x * scale), screenY = (float)(origin.Y - cursor.y * scale);
            scale = zoom;
            origin = new PointF((float)(screenX - cursor.x * zoom), (float)(screenY + cursor.y * zoom));
            Invalidate();
        }

        /// <summary>A screen point of the control as a drawing point.</summary>
        public DPoint GetRealPoint(Point point)
        {
            return new DPoint((point.X - origin.X) / scale, (origin.Y - point.Y) / scale, 0.0);
        }

        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            var args = new ScrollEventArgsExt();
            ScrollEvent?.Invoke(this, args);
            if (!args.Handled)
                base.OnMouseWheel(e);
        }
    }
}
