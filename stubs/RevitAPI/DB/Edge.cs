// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class Edge : GeometryObject
    {
        private readonly Curve curve;

        public Edge(Curve curve) { this.curve = curve; }

        public Curve AsCurve() => curve;
    }
}
