// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB.Events
{
    public class FailuresProcessingEventArgs : System.EventArgs
    {
        private readonly FailuresAccessor accessor;

        public FailuresProcessingEventArgs(FailuresAccessor accessor) { this.accessor = accessor; }

        public FailureProcessingResult ProcessingResult { get; private set; } = FailureProcessingResult.Continue;
        public FailuresAccessor GetFailuresAccessor() => accessor;
        public void SetProcessingResult(FailureProcessingResult result) => ProcessingResult = result;
    }
}
