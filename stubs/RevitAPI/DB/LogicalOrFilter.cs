// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalOrFilter(IList<ElementFilter> filters) { this.filters = new List<ElementFilter>(filters); }

        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) { filters = new List<ElementFilter> { filter1, filter2 }; }

        public override bool PassesFilter(Element element) => filters.Any(f => f.PassesFilter(element));
    }
}
