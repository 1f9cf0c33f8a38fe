// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        Beam = 1,
        Column = 3,
        Footing = 4
    }
}
