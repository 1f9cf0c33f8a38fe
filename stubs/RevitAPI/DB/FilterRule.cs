// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public abstract class FilterRule
    {
        /// <summary>Whether the element's parameter meets the rule; an element without the parameter fails.</summary>
        public abstract bool ElementPasses(Element element);
    }
}
