// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A curve drawn in one view.</summary>
    public class DetailCurve : CurveElement
    {
        public DetailCurve(Document document, View view, Curve curve) : base(document)
        {
            GeometryCurve = curve;
            OwnerViewId = view.Id;
        }

        public ElementId OwnerViewId { get; }
    }
}
