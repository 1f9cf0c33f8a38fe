// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A parameter of a family document.</summary>
    public class FamilyParameter
    {
        internal FamilyParameter(Definition definition) { Definition = definition; }

        public Definition Definition { get; }
    }
}
