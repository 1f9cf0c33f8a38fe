// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    /// <summary>A type of a family; its parameters are the type parameters.</summary>
    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document) : base(document) { }
    }
}
