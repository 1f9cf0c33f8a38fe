// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }

        /// <summary>The registered pane of that id; the host refuses an id no add-in registered.</summary>
        public DockablePane GetDockablePane(DockablePaneId id) => DockablePane.Find(id)
            ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("No dockable pane is registered under " + id.Guid + ".");
    }
}
