// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    /// <summary>A registered pane: its title and the content and state its provider gave. The
    /// session keeps one pane an id, the last registered.</summary>
    public class DockablePane
    {
        private static readonly Dictionary<System.Guid, DockablePane> registered = new Dictionary<System.Guid, DockablePane>();

        private DockablePane(DockablePaneId id, string title, DockablePaneProviderData data)
        {
            Id = id;
            Title = title;
            Data = data;
        }

        public DockablePaneId Id { get; }
        public string Title { get; }
        public DockablePaneProviderData Data { get; }

        /// <summary>Shows the pane: there is no screen here, nothing is drawn.</summary>
        public void Show() { }

        internal static DockablePane Register(DockablePaneId id, string title, DockablePaneProviderData data) =>
            registered[id.Guid] = new DockablePane(id, title, data);

        internal static DockablePane Find(DockablePaneId id) => registered.TryGetValue(id.Guid, out var pane) ? pane : null;
    }
}
