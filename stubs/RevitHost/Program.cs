// The host example's entry: RevitHost MANIFEST [COMMAND-CLASS]. Prints the ribbon and the dockable
// panes the add-in made; given a command's full class name, runs it on a new document and prints its Result.
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: RevitHost MANIFEST [COMMAND-CLASS]");
                return 2;
            }
            var host = new Host();
            Console.WriteLine("start-up: " + host.Start(args[0]));
            foreach (string tab in host.Ribbon.Tabs)
                foreach (RibbonPanel panel in host.Ribbon.GetRibbonPanels(tab))
                {
                    Console.WriteLine(tab + " / " + panel.Name);
                    foreach (PushButton button in panel.GetItems())
                        Console.WriteLine("  [" + button.ItemText + "] " + button.ClassName
                            + (Host.FindCommand(button) == null ? "  (not built yet)" : string.Empty));
                }
            foreach (DockablePane pane in host.Ribbon.Panes)
                Console.WriteLine("pane [" + pane.Title + "] " + pane.Id.Guid + ", docked " + pane.Data.InitialState.DockPosition);
            if (args.Length < 2) return 0;
            Result result = host.Run(args[1], new Document(), out string message);
            Console.WriteLine(args[1] + ": " + result + (string.IsNullOrEmpty(message) ? string.Empty : " " + message));
            return result == Result.Failed ? 1 : 0;
        }
    }
}
