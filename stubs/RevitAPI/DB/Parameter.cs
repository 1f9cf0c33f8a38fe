// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A named value of an element, held as a double or a string.</summary>
    public class Parameter
    {
        private double value;
        private string text;

        public Parameter(Element element, string name) { Element = element; Definition = name; }

        public Element Element { get; }
        public string Definition { get; }
        public bool HasValue { get; private set; }

        public double AsDouble() => value;
        public string AsString() => text;

        public bool Set(double newValue)
        {
            value = newValue;
            HasValue = true;
            return true;
        }

        public bool Set(string newValue)
        {
            text = newValue;
            HasValue = true;
            return true;
        }
    }
}
