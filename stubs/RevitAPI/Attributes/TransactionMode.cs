// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }
}
