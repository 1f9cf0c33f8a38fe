using System;
using Autodesk.Revit.UI;

namespace RENLATIA.Rebar.Utils
{
    /// <summary>
    /// External event handler whose work is set before each raise: the host runs the invoker that
    /// SetInvoker gave last.
    /// </summary>
    public class XcExecuteEventHandler : IExternalEventHandler
    {
        private Action<UIApplication> _invoker;

        public void SetInvoker(Action<UIApplication> invoker)
        {
            _invoker = invoker;
        }

        public void Execute(UIApplication app)
        {
            _invoker?.Invoke(app);
        }

        public string GetName()
        {
            return nameof(XcExecuteEventHandler);
        }
    }
}
