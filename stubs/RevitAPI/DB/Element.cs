// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        public Element(Document document) { Document = document; }

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;

        private string uniqueId;
        /// <summary>The element's id that stays the same across sessions: a GUID and the id in hex.</summary>
        public string UniqueId => uniqueId ?? (uniqueId = System.Guid.NewGuid() + "-" + Id.IntegerValue.ToString("x8"));
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = string.Empty;
        public Category Category { get; set; }
        public bool IsValidObject => Document != null && Document.GetElement(Id) == this;
        public ElementId LevelId { get; set; } = ElementId.InvalidElementId;
        public Location Location { get; set; }

        private readonly Dictionary<string, Parameter> parameters = new Dictionary<string, Parameter>();

        /// <summary>The parameter of that name, or null where the element has none.</summary>
        public Parameter LookupParameter(string name) => parameters.TryGetValue(name, out var parameter) ? parameter : null;

        /// <summary>The element's named parameters.</summary>
        public ParameterMap ParametersMap => new ParameterMap(parameters);

        /// <summary>Gives the element a parameter of that name (the host's families define them).</summary>
        public Parameter AddParameter(string name)
        {
            if (!parameters.TryGetValue(name, out var parameter)) parameters[name] = parameter = new Parameter(this, name);
            return parameter;
        }

        private ElementId typeId = ElementId.InvalidElementId;

        /// <summary>The id of the element's type.</summary>
        public ElementId GetTypeId() => typeId;

        public ElementId ChangeTypeId(ElementId typeId)
        {
            this.typeId = typeId;
            return typeId;
        }

        /// <summary>The parameters of that name (one at most here).</summary>
        public IList<Parameter> GetParameters(string name)
        {
            var found = new List<Parameter>();
            if (parameters.TryGetValue(name, out var parameter)) found.Add(parameter);
            return found;
        }

        /// <summary>True where the element is hidden in that view.</summary>
        public bool IsHidden(View view) => view.IsElementHidden(Id);

        private readonly Dictionary<BuiltInParameter, Parameter> builtInParameters = new Dictionary<BuiltInParameter, Parameter>();

        /// <summary>The built-in parameter, or null where the element has none.</summary>
        public Parameter get_Parameter(BuiltInParameter parameterId) => builtInParameters.TryGetValue(parameterId, out var parameter) ? parameter : null;

        /// <summary>Gives the element a built-in parameter (the host gives each kind of element its own).</summary>
        public Parameter AddParameter(BuiltInParameter parameterId)
        {
            if (!builtInParameters.TryGetValue(parameterId, out var parameter)) builtInParameters[parameterId] = parameter = new Parameter(this, parameterId.ToString(), parameterId);
            return parameter;
        }

        /// <summary>The shared parameter of that GUID: null, as the stand-in gives elements none.</summary>
        public Parameter get_Parameter(System.Guid guid) => null;

        /// <summary>Gives the other element this one's parameters with their values.</summary>
        internal void CopyParametersTo(Element other)
        {
            foreach (var pair in parameters) pair.Value.CopyTo(other.AddParameter(pair.Key));
            foreach (var pair in builtInParameters) pair.Value.CopyTo(other.AddParameter(pair.Key));
        }

        /// <summary>The element's geometry objects, which get_Geometry hands out.</summary>
        public List<GeometryObject> GeometryObjects { get; } = new List<GeometryObject>();

        public GeometryElement get_Geometry(Options options) => new GeometryElement(GeometryObjects);

        /// <summary>The level of LevelId (the name of the host's releases before 2016).</summary>
        public Level Level => Document?.GetElement(LevelId) as Level;

        /// <summary>The box round the element's solids and curves (the same in every view); null when it has none.</summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            var points = new List<XYZ>();
            foreach (GeometryObject geometry in GeometryObjects)
            {
                if (geometry is Solid solid) { points.Add(solid.GetBoundingBox().Min); points.Add(solid.GetBoundingBox().Max); }
                else if (geometry is Curve curve) { points.Add(curve.GetEndPoint(0)); points.Add(curve.GetEndPoint(1)); }
            }
            if (Location is LocationCurve locationCurve) { points.Add(locationCurve.Curve.GetEndPoint(0)); points.Add(locationCurve.Curve.GetEndPoint(1)); }
            if (points.Count == 0) return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
                Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
            };
        }
    }
}
