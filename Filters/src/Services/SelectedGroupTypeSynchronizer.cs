using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Interfaces;
using RalnoVan.WiFi.Enums;

namespace Filters.Services
{
    /// <summary>
    /// Keeps the selected group type in step with the application settings.
    /// </summary>
    [Export]
    public class SelectedGroupTypeSynchronizer
    {
        /// <summary>
        /// Key under which the selected group type is stored in the application settings.
        /// </summary>
        public const string SELECTED_GROUP_TYPE_SETTINGS_KEY = "_selectedGroupType";

        private readonly IEventAggregator itsEventAggregator;
        private readonly IAppSettingsAccessor itsAppSettingsAccessor;

        /// <summary>
        /// The currently selected group type.
        /// </summary>
        public GroupType ItsSelectedGroupType { get; private set; }
    }
}
