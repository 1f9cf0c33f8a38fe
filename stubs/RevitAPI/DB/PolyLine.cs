// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A chain of points joined by straight segments.</summary>
    public class PolyLine : GeometryObject
    {
        private readonly List<XYZ> coordinates;

        private PolyLine(IList<XYZ> coordinates) { this.coordinates = new List<XYZ>(coordinates); }

        public static PolyLine Create(IList<XYZ> coordinates)
        {
            if (coordinates == null || coordinates.Count < 2)
                throw new Autodesk.Revit.Exceptions.ArgumentException("A polyline needs at least two points.");
            return new PolyLine(coordinates);
        }

        public int NumberOfCoordinates => coordinates.Count;
        public XYZ GetCoordinate(int index) => coordinates[index];
        public IList<XYZ> GetCoordinates() => new List<XYZ>(coordinates);
    }
}
