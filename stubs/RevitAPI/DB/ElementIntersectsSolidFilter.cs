// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Passes the elements one of whose solids shares a volume with the solid (faces that
    /// only touch do not count). The stand-in's solids are boxes, so the test is exact.</summary>
    public class ElementIntersectsSolidFilter : ElementFilter
    {
        public ElementIntersectsSolidFilter(Solid solid) { Solid = solid; }

        public Solid Solid { get; }

        public override bool PassesFilter(Element element)
        {
            BoundingBoxXYZ a = Solid.GetBoundingBox();
            return element.GeometryObjects.OfType<Solid>().Select(s => s.GetBoundingBox()).Any(b =>
                b.Min.X < a.Max.X && b.Max.X > a.Min.X && b.Min.Y < a.Max.Y && b.Max.Y > a.Min.Y && b.Min.Z < a.Max.Z && b.Max.Z > a.Min.Z);
        }
    }
}
