namespace CaptureModule.ViewModels
{
    public partial class CaptureDetailsViewModel
    {
        /// <summary>
        /// Ends the capture subscriptions and stops the running update.
        /// </summary>
        public void Dispose()
        {
            _captureStartedToken?.Dispose();
            _captureStoppedToken?.Dispose();
            _updateCancellationTokenSource?.Cancel();
        }
    }
}
