// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>An opening cut through its host (a floor, a wall ...), bounded by its curves.</summary>
    public class Opening : Element
    {
        public Opening(Document document, Element host, CurveArray boundaryCurves) : base(document)
        {
            Host = host;
            BoundaryCurves = boundaryCurves;
        }

        /// <summary>The element the opening is cut through.</summary>
        public Element Host { get; }

        /// <summary>The curves that bound the opening.</summary>
        public CurveArray BoundaryCurves { get; }
    }
}
