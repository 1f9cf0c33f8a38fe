// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class GeometryInstance : GeometryObject
    {
        private readonly GeometryElement symbolGeometry;

        public GeometryInstance(GeometryElement symbolGeometry) { this.symbolGeometry = symbolGeometry; }

        public GeometryElement GetInstanceGeometry() => symbolGeometry;
    }
}
