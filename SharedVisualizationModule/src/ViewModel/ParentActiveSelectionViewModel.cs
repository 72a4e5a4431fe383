/*
 * Exported view model for the active-selection view. It exposes the selected node's view model
 * through SetProperty, along with a report name. It also holds subscription tokens for filter
 * changes, packet-source updates and selection changes; Dispose sets all three token fields to
 * null and does nothing else.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Filters.Services;
using RalnoVan.Infrastructure;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.ReportBuilder.Models;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;
using Microsoft.Practices.Prism.Commands;
using PacketModel;
using PacketModel.Services;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public class ParentActiveSelectionViewModel : NotificationObject, IReportDelegate, IDisposable
    {
        #region Fields

        private readonly IEventAggregator itsEventAggregator;

        private SubscriptionToken itsFiltersChangedSubscriptionToken;

        private SubscriptionToken itsPacketSourceUpdatedSubscriptionToken;

        private SelectedNodeViewModel itsSelectedNodeViewModel;

        private SubscriptionToken itsSelectionChangedSubscriptionToken;

        private readonly WiFiAccessPointContainer WiFiAccessPointContainer;

        private readonly SelectedGroupTypeSynchronizer selectedGroupTypeSynchronizer;

        #endregion Fields

        #region Properties

#pragma warning disable 649
        /// <summary>
        /// Get-only with no initializer, so it keeps its default of null.
        /// </summary>
        public string ItsReportName { get; }

        /// <summary>
        /// Assigned through the base SetProperty, so views bound to it follow the node view model
        /// currently in place.
        /// </summary>
        public SelectedNodeViewModel ItsSelectedNodeViewModel
        {
            get { return itsSelectedNodeViewModel; }
            set { SetProperty(ref itsSelectedNodeViewModel, value); }
        }

#pragma warning restore 649

        #endregion Properties

        #region Methods

        /// <summary>
        /// Only clears the three token fields, so calling it again has no further effect.
        /// </summary>
        public void Dispose()
        {
            itsFiltersChangedSubscriptionToken = null;
            itsPacketSourceUpdatedSubscriptionToken = null;
            itsSelectionChangedSubscriptionToken = null;
        }

        #endregion Methods
    }
}
