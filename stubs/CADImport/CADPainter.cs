// Stand-in of the CAD import library's painter base (the library is not served): only what the project calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CADImport
{
    /// <summary>
    /// Base of the drawing systems, on the point type T they draw with. Plain stand-in of the
    /// renderer: the drawing steps do nothing; points are moved by the view transform.
    /// </summary>
    public abstract class CADPainter<T> : IDisposable
    {
        public CADImage CadImage;
        public CADEntity CurrentEntity;
        public DRect CurrentRect;
        public Color CurrentPen;
        public CADTransform Transform = new CADTransform();

        public abstract T Add_T(T p1, T p2);
        public abstract T Sub_T(T p1, T p2);
        public abstract bool IsEqual_T(T p1, T p2);
        public abstract T ConvertTo_T(DPoint p);

        /// <summary>A drawing point in view coordinates.</summary>
        public T GetPoint(DPoint point)
        {
            return CalcPoint(point, Transform.matrix);
        }

        protected virtual T CalcPoint(DPoint point, CADMatrix matrix)
        {
            return ConvertTo_T(point);
        }

        protected virtual DPoint DirectionalAxis
        {
            get { return new DPoint(0, 0, 1); }
        }

        public virtual void Dispose() { }
        protected void ApplyScale(RectangleF rect) { }
        /// <summary>Draws the entities of the drawing with the given watermark text.</summary>
        protected void DrawEnt(string text) { }
        public virtual void Draw(Graphics e, RectangleF rect, Region visibleRegion) { }
        protected virtual void BeforeDraw(DRect rect) { }
        protected virtual void AfterDraw(DRect rect) { }
        protected virtual void DrawGradient(CADGradientPolygon polygon, object[] arr) { }
        protected virtual void DrawImage(object sender) { }
        protected virtual void DrawOle2Frame(object sender) { }
        protected virtual void Edge(DPoint f1, DPoint f2) { }
        internal virtual void DrawPoint(DPoint p1, float r) { }
        internal virtual void DrawLineSegment(PointF p1, PointF p2) { }
        internal virtual void ResetState() { }
        internal virtual void SetVisibleRect(DRect rect, RectangleF clipRect) { }
        internal virtual void DrawPolyFaces(DynamicArray<T> points, DynamicArray<int> indicesList, DynamicArray<T> normals) { }
        protected virtual object BeginClip(DynamicArray<T> points) { return null; }
        protected virtual void EndClip(object sender) { }
        protected virtual void DisableClip(object restore) { }
        protected virtual RectangleF GetVisibleBox(CADEntity ent) { return RectangleF.Empty; }
        protected virtual CADPresenter.CADViewMode IsInViewVolume(CADEntity ent) { return CADPresenter.CADViewMode.Draw; }
        protected virtual void DrawEntity(CADEntity ent, Graphics graph) { }
        protected virtual void SetSelectedStyle(object sender) { }
        protected virtual void AddEdge(int first, int last, int maxIndex, object indexList) { }
        protected virtual void DrawAxis(string name, DPoint axis, T center, Graphics graph, Pen pen, Brush brush) { }
        public virtual void DrawPolyPolyLine(T[] intPoints, int[] counts, bool allClosed) { }
        public virtual void DrawPolyline(T[] points, bool closed) { }
        public virtual void FillPolyPolyLine(T[] intPoints, int[] counts) { }
        public virtual void ExportToMetafile(string name, DRect curRect) { }
        protected virtual void ExportToMetafile(Stream stream, DRect curRect) { }
        public virtual void ExportToMetafile(string name, DRect curRect, Rectangle clipRect) { }
        public virtual void ExportToMetafile(string name, DRect curRect, Rectangle clipRect, bool callGetExtents) { }
        public virtual void SaveToStream(Stream stream, ImageFormat format, DRect curRect) { }
        public virtual void SaveToStream(Stream stream, ImageFormat format, DRect curRect, PixelFormat pixelFormat) { }
        public virtual void SaveToStream(Stream stream, ImageFormat format, DRect curRect, Rectangle clipRect) { }
        public virtual void SaveToStream(Stream stream, ImageFormat format, DRect curRect, Rectangle clipRect, PixelFormat pixelFormat) { }
        public virtual void SaveImageToClipboard(DRect curRect) { }
        public virtual void SaveImageToClipboard(DRect curRect, PixelFormat pixelFormat) { }
        public virtual void SaveImageToClipboard(DRect curRect, Rectangle clipRect) { }
        public virtual void SaveImageToClipboard(DRect curRect, Rectangle clipRect, PixelFormat pixelFormat) { }
        public virtual void SaveToFile(string fileName, ImageFormat format, DRect curRect, RectangleF rect, Graphics e) { }
        public virtual void SaveToFile(string fileName, ImageFormat format, DRect curRect, PixelFormat pixelFormat, RectangleF rect, Graphics e) { }
    }
}
