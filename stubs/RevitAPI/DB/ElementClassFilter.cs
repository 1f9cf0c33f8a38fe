// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class ElementClassFilter : ElementFilter
    {
        private readonly System.Type type;

        public ElementClassFilter(System.Type type) { this.type = type; }

        public override bool PassesFilter(Element element) => type.IsInstanceOfType(element);
    }
}
