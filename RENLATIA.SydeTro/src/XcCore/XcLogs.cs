using System.Diagnostics;

namespace RENLATIA.XcCore
{
    /// <summary>The document services' log, written to the trace listeners.</summary>
    public static class XcLogs
    {
        public static void Info(string message)
        {
            Trace.TraceInformation(message);
        }
    }
}
