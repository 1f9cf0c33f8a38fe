// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public enum SetComparisonResult
    {
        Disjoint = 2,
        Overlap = 4,
        Subset = 8,
        Superset = 16,
        Equal = 64,
    }
}
