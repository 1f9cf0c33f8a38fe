// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Compares by the integer value alone; the long constructor cuts the value to int, while the
    /// host's ElementId keeps all 64 bits.
    /// </summary>
    public class ElementId : IComparable<ElementId>, IEquatable<ElementId>
    {
        public ElementId(int id) { IntegerValue = id; }
        public ElementId(long id) { IntegerValue = (int)id; }
        public ElementId(BuiltInCategory category) { IntegerValue = (int)category; }
        public ElementId(BuiltInParameter parameter) { IntegerValue = (int)parameter; }

        public int IntegerValue { get; }
        public static ElementId InvalidElementId => new ElementId(-1);

        public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);
        public bool Equals(ElementId other) => !(other is null) && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();

        public static bool operator ==(ElementId left, ElementId right) => left is null ? right is null : left.Equals(right);
        public static bool operator !=(ElementId left, ElementId right) => !(left == right);
    }
}
