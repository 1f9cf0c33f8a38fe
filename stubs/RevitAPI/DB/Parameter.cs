// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A named value of an element, held as a double, an integer, a string or an id; the last Set decides its storage type.</summary>
    public class Parameter
    {
        private double value;
        private int integer;
        private string text;
        private ElementId id = ElementId.InvalidElementId;

        public Parameter(Element element, string name) : this(element, name, BuiltInParameter.INVALID) { }

        internal Parameter(Element element, string name, BuiltInParameter builtInParameter)
        {
            Element = element;
            Definition = new InternalDefinition(name, builtInParameter);
        }

        public Element Element { get; }
        public Definition Definition { get; }
        public bool HasValue { get; private set; }
        public StorageType StorageType { get; private set; } = StorageType.None;

        public double AsDouble() => value;
        public string AsString() => text;
        public int AsInteger() => integer;
        public ElementId AsElementId() => id;

        /// <summary>The value as the host shows it: the text, the number or the id.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.String: return text;
                case StorageType.Double: return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case StorageType.Integer: return integer.ToString();
                case StorageType.ElementId: return id.ToString();
                default: return null;
            }
        }

        public bool Set(double newValue)
        {
            value = newValue;
            return Stored(StorageType.Double);
        }

        public bool Set(string newValue)
        {
            text = newValue;
            return Stored(StorageType.String);
        }

        public bool Set(int newValue)
        {
            integer = newValue;
            return Stored(StorageType.Integer);
        }

        public bool Set(ElementId newValue)
        {
            id = newValue;
            return Stored(StorageType.ElementId);
        }

        internal void CopyTo(Parameter other)
        {
            other.value = value;
            other.integer = integer;
            other.text = text;
            other.id = id;
            other.StorageType = StorageType;
            other.HasValue = HasValue;
        }

        private bool Stored(StorageType storageType)
        {
            StorageType = storageType;
            HasValue = true;
            return true;
        }
    }
}
