// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class ElementParameterFilter : ElementFilter
    {
        private readonly FilterRule rule;

        public ElementParameterFilter(FilterRule rule) { this.rule = rule; }

        public override bool PassesFilter(Element element) => rule.ElementPasses(element);
    }
}
