// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.DB
{
    public class FailureMessageAccessor
    {
        private readonly FailureSeverity severity;

        public FailureMessageAccessor(FailureSeverity severity) { this.severity = severity; }

        public FailureSeverity GetSeverity() => severity;
    }
}
