namespace Filters.Services
{
    public partial class PacketsFilterService
    {
        /// <summary>
        /// Ends the service's event subscription.
        /// </summary>
        public void Dispose()
        {
            _subscriptionToken?.Dispose();
        }
    }
}
