namespace PacketsModule.ViewModels
{
    internal partial class PacketsDashboardViewModel
    {
        /// <summary>
        /// Processing stops showing once the dashboard is gone.
        /// </summary>
        public void Dispose()
        {
            ItsProcessingActiveFlag = false;
        }
    }
}
