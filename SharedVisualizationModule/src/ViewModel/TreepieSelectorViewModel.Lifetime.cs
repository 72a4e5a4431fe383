/*
 * Disposes the selector's three subscription tokens; the null-conditional calls skip any token
 * that was never set.
 */
namespace SharedVisualizationModule.ViewModel
{
    public partial class TreepieSelectorViewModel
    {
        /// <summary>
        /// Ends the selector's event subscriptions.
        /// </summary>
        public void Dispose()
        {
            receiveOuiChartFlagToken?.Dispose();
            receiveSomethingIsSelectedToken?.Dispose();
            SignalSomethingIsHighlightedToken?.Dispose();
        }
    }
}
