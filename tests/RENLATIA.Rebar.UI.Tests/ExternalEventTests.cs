using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using RENLATIA.Rebar.UI.View;
using Xunit;

namespace RENLATIA.Rebar.UI.Tests
{
    /// <summary>
    /// The windows hand their Revit work to an external event; the host runs it in its API context.
    /// </summary>
    public class ExternalEventTests
    {
        [Fact]
        public void RaisedEventRunsTheWindowsActionInTheHost()
        {
            var handler = new ExecuteEventHandler("显示隐藏钢筋");
            UIApplication ranWith = null;
            handler.ExecuteAction = app => ranWith = app;
            var externalEvent = ExternalEvent.Create(handler);
            var uiApp = new UIApplication(new Application());

            Assert.Equal(ExternalEventRequest.Accepted, externalEvent.Raise());
            Assert.Null(ranWith);
            externalEvent.RunPending(uiApp);

            Assert.Same(uiApp, ranWith);
            Assert.Equal("显示隐藏钢筋", handler.GetName());
        }

        [Fact]
        public void EventWithoutActionDoesNothing()
        {
            var externalEvent = ExternalEvent.Create(new ExecuteEventHandler("空"));
            externalEvent.Raise();

            externalEvent.RunPending(new UIApplication(new Application()));
        }
    }
}
