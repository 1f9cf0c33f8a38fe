// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.UI
{
    public class DockablePaneId
    {
        public DockablePaneId(System.Guid guid) { Guid = guid; }

        public System.Guid Guid { get; }
    }
}
