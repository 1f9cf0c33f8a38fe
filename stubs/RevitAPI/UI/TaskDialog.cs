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

        /// <summary>With buttons the dialog answers with the first of them (Ok, Yes, No, Cancel, Retry, Close in that order).</summary>
        public static TaskDialogResult Show(string title, string mainInstruction, TaskDialogCommonButtons buttons)
        {
            System.Diagnostics.Trace.WriteLine(title + ": " + mainInstruction);
            if (buttons.HasFlag(TaskDialogCommonButtons.Ok)) return TaskDialogResult.Ok;
            if (buttons.HasFlag(TaskDialogCommonButtons.Yes)) return TaskDialogResult.Yes;
            if (buttons.HasFlag(TaskDialogCommonButtons.No)) return TaskDialogResult.No;
            if (buttons.HasFlag(TaskDialogCommonButtons.Cancel)) return TaskDialogResult.Cancel;
            if (buttons.HasFlag(TaskDialogCommonButtons.Retry)) return TaskDialogResult.Retry;
            return TaskDialogResult.Close;
        }
    }
}
