// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.UI
{
    /// <summary>The host's message dialog; here the message goes to the trace listeners and the dialog counts as closed.</summary>
    public class TaskDialog
    {
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            System.Diagnostics.Trace.WriteLine(title + ": " + mainInstruction);
            return TaskDialogResult.Close;
        }
    }
}
