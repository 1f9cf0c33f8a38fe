// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public abstract class CurveElement : Element
    {
        protected CurveElement(Document document) : base(document) { }

        public Curve GeometryCurve { get; set; }
    }
}
