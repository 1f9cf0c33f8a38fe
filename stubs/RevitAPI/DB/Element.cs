// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        public Element(Document document) { Document = document; }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = string.Empty;
        public Category Category { get; set; }
        public bool IsValidObject => Document != null && Document.GetElement(Id) == this;
        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;
        public Location Location { get; set; }

        private readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>();

        /// <summary>The parameter of that name, or null where the element has none.</summary>
        public Parameter LookupParameter(string name) => parameters.TryGetValue(name, out var parameter) ? parameter : null;

        /// <summary>Gives the element a parameter of that name (the host's families define them).</summary>
        public Parameter AddParameter(string name)
        {
            if (!parameters.TryGetValue(name, out var parameter)) parameters[name] = parameter = new Parameter(this, name);
            return parameter;
        }

        /// <summary>The element's geometry objects, which get_Geometry hands out.</summary>
        public List<GeometryObject> GeometryObjects { get; } = new List<GeometryObject>();

        public GeometryElement get_Geometry(Options options) => new GeometryElement(GeometryObjects);
    }
}
