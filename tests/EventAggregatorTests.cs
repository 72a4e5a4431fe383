/*
 * Checks that MEF hands out the single GlobalEventAggregator instance as IEventAggregator, and
 * that a subscription ends once its token is disposed.
 */
using System.ComponentModel.Composition.Hosting;
using RalnoVan.Infrastructure.Events;
using Xunit;

namespace Tests
{
    public class EventAggregatorTests
    {
        private class Ping : CompositeEvent<string>
        {
        }

        [Fact]
        public void ContainerExportsTheGlobalAggregatorAndDisposedTokensUnsubscribe()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(GlobalEventAggregator)));
            IEventAggregator aggregator = container.GetExportedValue<IEventAggregator>();
            Assert.Same(GlobalEventAggregator.EventAggregator, aggregator);

            var received = new System.Collections.Generic.List<string>();
            SubscriptionToken token = aggregator.GetEvent<Ping>().Subscribe(received.Add);
            // Publishing through the static instance reaches a subscriber added through the
            // imported one, because both are the same object.
            GlobalEventAggregator.EventAggregator.GetEvent<Ping>().Publish("first");
            token.Dispose();
            aggregator.GetEvent<Ping>().Publish("second");

            // Only "first" arrives, since "second" is published after the token was disposed.
            Assert.Equal(new[] { "first" }, received);
        }
    }
}
