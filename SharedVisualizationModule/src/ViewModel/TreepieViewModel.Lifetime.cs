/*
 * Cancels the view model's running work through CancellationToken, then disposes its event
 * subscription tokens.
 */
using RalnoVan.Infrastructure.Events;

namespace SharedVisualizationModule.ViewModel
{
    public sealed partial class TreepieViewModel
    {
        /// <summary>
        /// Cancels the running work and ends the event subscriptions.
        /// </summary>
        public void Dispose()
        {
            CancellationToken?.Cancel();
            // Putting the tokens in one array lets a single loop dispose them all; tokens never
            // assigned are null and are skipped.
            foreach (SubscriptionToken token in new[] { signalTreepieTypeToken, receiveAtHomeToken, _receiveForceUpdate,
                _receiveRedrawChartsSubscriptionToken, receiveSomethingIsSelectedToken, _subscriptionTokenA,
                _subscriptionTokenB, _subscriptionTokenC, _yawcapAttachedSubscriptionToken })
            {
                token?.Dispose();
            }
        }
    }
}
