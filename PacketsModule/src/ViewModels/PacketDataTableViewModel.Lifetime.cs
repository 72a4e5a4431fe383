namespace PacketsModule.ViewModels
{
    public sealed partial class PacketDataTableViewModel
    {
        /// <summary>
        /// Ends the event subscription, so the aggregator no longer holds this view model.
        /// </summary>
        public void Dispose()
        {
            _subscriptionToken?.Dispose();
            _subscriptionToken = null;
        }
    }
}
