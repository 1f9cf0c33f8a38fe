// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonItem
    {
        public string Name { get; protected set; }
        public string ItemText { get; set; }
        public string ToolTip { get; set; }
    }
}
