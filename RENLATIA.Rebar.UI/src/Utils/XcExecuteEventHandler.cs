using System;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI.View;

namespace RENLATIA.Rebar.Utils
{
    /// <summary>
    /// External event handler whose work is set before each raise: the host runs the invoker that
    /// SetInvoker gave last.
    /// </summary>
    public class XcExecuteEventHandler : ExecuteEventHandler
    {
        public XcExecuteEventHandler() : base(nameof(XcExecuteEventHandler))
        {
        }

        public void SetInvoker(Action<UIApplication> invoker)
        {
            ExecuteAction = invoker;
        }
    }
}
