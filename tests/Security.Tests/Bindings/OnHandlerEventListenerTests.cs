using Org.Eclipse.Paho.Mqttsn.Gateway.Core;
using Xunit;

namespace Security.Tests.Bindings
{
    public class OnHandlerEventListenerTests
    {
        [Fact]
        public void TheImplementorRaisesTheListenerCallsAsEventsOfItsSender()
        {
            var sender = new object();
            var listener = new IOnHandlerEventListenerImplementor(sender);
            Assert.True(IOnHandlerEventListenerImplementor.__IsEmpty(listener));
            object raisedBy = null;
            StatusEventEventArgs raised = null;
            listener.OnStatusEventHandler = (s, e) => (raisedBy, raised) = (s, e);

            listener.OnCommandEvent(null);
            listener.OnStatusEvent(null);

            Assert.Same(sender, raisedBy);
            Assert.NotNull(raised);
            Assert.False(IOnHandlerEventListenerImplementor.__IsEmpty(listener));
        }
    }
}
