// Stand-in of the CAD import library's drawing type (the library is not served): only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>The entities of the drawing (the same list as MyEntities).</summary>
        public CADEntityCollection EntityCollection
        {
            get { return MyEntities; }
        }

        /// <summary>How a name is compared when entities are looked up.</summary>
        public enum FindMethod
        {
            /// <summary>The whole name, case-sensitively.</summary>
            CompleteMatch
        }

        /// <summary>The entities of a kind, by its name as the drawing file writes it (LINE, LWPOLYLINE, TEXT ...), in any case.</summary>
        public List<CADEntity> FindBy(string entityName)
        {
            return MyEntities.Entities.Where(e => string.Equals(e.EntType.ToString(), entityName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// The entities that a layer search chooses from: every entity of the drawing that lies on
        /// a layer, in drawing order. The project's layer readers search under one fixed name and
        /// then keep the layers the user chose, so the name and the method narrow nothing here.
        /// </summary>
        public List<CADEntity> FindByLayer(string layerName, FindMethod method)
        {
            return MyEntities.Entities.Where(e => e.Layer != null).ToList();
        }

        /// <summary>
        /// Recomputes the drawing's extents for display. Plain stand-in: nothing is drawn.
        /// </summary>
        public void GetExtents()
        {
        }

        /// <summary>
        /// Draws the drawing on the graphics. Plain stand-in: nothing is drawn, as with its painters.
        /// </summary>
        public void Render(System.Drawing.Graphics graphics, System.Windows.Forms.AnchorStyles anchor)
        {
        }
    }
}
