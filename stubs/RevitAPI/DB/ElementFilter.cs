// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A test an element passes or not; FilteredElementCollector.WherePasses keeps those that pass.</summary>
    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }
}
