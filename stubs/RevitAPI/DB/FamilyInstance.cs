// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Instance
    {
        public FamilyInstance(Document document) : base(document) { }

        public FamilySymbol Symbol { get; set; }

        /// <summary>Column, beam, brace, footing or none, as the instance was placed.</summary>
        public StructuralType StructuralType { get; set; }

        /// <summary>The instance this one is nested in, or null.</summary>
        public Element SuperComponent { get; set; }

        /// <summary>A slanted column is placed along a line (a location curve), not at a point.</summary>
        public bool IsSlantedColumn => Location is LocationCurve;

        /// <summary>The instance's hand direction: the X axis of its location, turned by its rotations.</summary>
        public XYZ HandOrientation => Location is LocationPoint point ? Transform.CreateRotation(XYZ.BasisZ, point.Rotation).OfVector(XYZ.BasisX) : XYZ.BasisX;
    }
}
