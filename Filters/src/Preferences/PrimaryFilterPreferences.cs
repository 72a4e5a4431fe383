using Filters.Properties;

namespace Filters.Preferences
{
    /// <summary>
    /// Keeps the primary filters' choices in the Filters settings.
    /// </summary>
    public static class PrimaryFilterPreferences
    {
        /// <summary>
        /// Saves whether invalid packets are shown.
        /// </summary>
        public static void SetShowInvalidPackets(bool showInvalidPackets)
        {
            Settings.Default.ShowInvalidPackets = showInvalidPackets;
            Settings.Default.Save();
        }
    }
}
