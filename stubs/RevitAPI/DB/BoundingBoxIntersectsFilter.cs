// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>Passes the elements whose bounding box meets the outline (touching counts).</summary>
    public class BoundingBoxIntersectsFilter : ElementFilter
    {
        public BoundingBoxIntersectsFilter(Outline outline) { Outline = outline; }

        public Outline Outline { get; }

        public override bool PassesFilter(Element element)
        {
            BoundingBoxXYZ box = element.get_BoundingBox(null);
            if (box == null) return false;
            XYZ min = Outline.MinimumPoint, max = Outline.MaximumPoint;
            return box.Min.X <= max.X && box.Max.X >= min.X && box.Min.Y <= max.Y && box.Max.Y >= min.Y && box.Min.Z <= max.Z && box.Max.Z >= min.Z;
        }
    }
}
