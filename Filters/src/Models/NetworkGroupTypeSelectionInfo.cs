using Filters.Models.Enums;
using RalnoVan.WiFi.Enums;

namespace Filters.Models
{
    /// <summary>
    /// Indicates what GroupType the user is requesting to be used when displaying data,
    /// and what triggered that selection.
    /// </summary>
    public class NetworkGroupTypeSelectionInfo
    {
        /// <summary>
        /// The requested GroupType to use when generating
        /// sensor networks.
        /// </summary>
        public GroupType ItsGroupType { get; private set; }

        /// <summary>
        /// What triggered the user's GroupType selection.
        /// </summary>
        public GroupTypeSelectionSourceType ItsSelectionSourceType { get; private set; }
    }
}
