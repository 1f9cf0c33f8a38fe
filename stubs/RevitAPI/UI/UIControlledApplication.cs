// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    /// <summary>Records the ribbon tabs and panels and the dockable panes the add-in makes.</summary>
    public class UIControlledApplication
    {
        private readonly List<string> tabs = new List<string>();
        private readonly List<RibbonPanel> panels = new List<RibbonPanel>();

        public IReadOnlyList<string> Tabs => tabs;

        public void CreateRibbonTab(string tabName)
        {
            if (tabs.Contains(tabName))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The tab already exists.");
            tabs.Add(tabName);
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!tabs.Contains(tabName))
                throw new Autodesk.Revit.Exceptions.ArgumentException("No tab named " + tabName + ".");
            var panel = new RibbonPanel(tabName, panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) => panels.Where(p => p.TabName == tabName).ToList();

        /// <summary>Raised when the host is idle; there is no host loop here, so a handler is never called.</summary>
        public event System.EventHandler<Autodesk.Revit.UI.Events.IdlingEventArgs> Idling { add { } remove { } }

        /// <summary>The panes registered, in order.</summary>
        public IReadOnlyList<DockablePane> Panes => panes;

        private readonly List<DockablePane> panes = new List<DockablePane>();

        /// <summary>As the host does, asks the provider for its pane's content and state at once.</summary>
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            var data = new DockablePaneProviderData();
            provider.SetupDockablePane(data);
            panes.Add(DockablePane.Register(id, title, data));
        }
    }
}
