using System.ComponentModel.Composition;
using System.Windows.Controls;
using Filters.Models;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi.Enums;
using Microsoft.Practices.Prism.Commands;
using Filters.Models.Enums;

namespace Filters.ViewModels
{
    /// <summary>
    /// Exposes the logic that manages the GroupTypeSelectorView's
    /// selected group type state.
    /// </summary>
    [Export]
    public class GroupTypeSelectorViewModel
    {
        private readonly IEventAggregator itsEventAggregator;
        /// <summary>
        /// ByBssidOui is the grouping used until the user picks another one.
        /// </summary>
        GroupType itsSelectedGroupType = GroupType.ByBssidOui;
        private readonly SelectedGroupTypeSynchronizer itsSelectedGroupTypeSynchronizer;

        /// <summary>
        /// Invoked when the group type selection has changed.
        /// </summary>
        public DelegateCommand<object> ItsGroupTypeSelectedCommand { get; private set; }
    }
}
