// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
namespace Autodesk.Revit.UI
{
    /// <summary>An event the add-in raises outside the host's API context; the host runs its handler.
    /// With no host loop here, the stand-in keeps the request pending until RunPending is called.</summary>
    public class ExternalEvent
    {
        private readonly IExternalEventHandler _handler;
        private bool _pending;

        private ExternalEvent(IExternalEventHandler handler)
        {
            _handler = handler;
        }

        public static ExternalEvent Create(IExternalEventHandler handler)
        {
            return new ExternalEvent(handler);
        }

        public ExternalEventRequest Raise()
        {
            if (_pending)
                return ExternalEventRequest.Pending;
            _pending = true;
            return ExternalEventRequest.Accepted;
        }

        /// <summary>What the host does on its next idle turn: runs the raised handler once.</summary>
        public void RunPending(UIApplication app)
        {
            if (!_pending)
                return;
            _pending = false;
            _handler.Execute(app);
        }
    }
}
