// Stand-in of the CAD import library's drawing type (the library is not served): only what the project calls.
namespace CADImport
{
    /// <summary>A drawing read from a file.</summary>
    public class CADImage
    {
        public CADImage()
        {
            Selector = new CADSelector(this);
        }

        public CADEntityCollection MyEntities { get; } = new CADEntityCollection();

        public CADSelector Selector { get; }

        public CADGDIPainter GDIPainter { get; } = new CADGDIPainter();

        public CADPresenter Painter { get; } = new CADPresenter();

        public CADConverter Converter { get; } = new CADConverter();

        public CADLayout CurrentLayout { get; set; } = new CADLayout();

        /// <summary>The size of the area the drawing is shown in.</summary>
        public System.Drawing.SizeF visibleArea;

        /// <summary>Where the light of a 3D view comes from.</summary>
        public DPoint lightSource;

        /// <summary>Set while the drawing is being loaded or changed; it is not drawn then.</summary>
        public bool IsLocked;

        /// <summary>Whether faces are drawn with their block's material.</summary>
        public bool UseMaterial;

        /// <summary>A screen point as a drawing point.</summary>
        public DPoint GetCADCoords(float x, float y)
        {
            return GDIPainter.GetCADCoords(x, y);
        }

        /// <summary>
        /// Recomputes the drawing's extents for display. Plain stand-in: nothing is drawn.
        /// </summary>
        public void GetExtents()
        {
        }
    }
}
