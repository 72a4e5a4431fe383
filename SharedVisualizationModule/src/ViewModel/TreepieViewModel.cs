/*
 * A sealed view model exported for composition whose public properties mirror many of
 * TreepieUserControl's, such as radius, selected and highlighted arcs, torch, splash and
 * visibility flags, plus the treepie list and a switch command. Its private state includes button
 * constants with matching window-title text, event subscription tokens, a packet collection
 * container, a logger, a cancellation source and a group-type synchronizer, and it implements
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.WiFi;
using PacketModel;
using SharedVisualizationModule.View;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public sealed partial class TreepieViewModel : NotificationObject, IDisposable
    {
        // The number of the button in focus
        private const int ADVANCED_UNCHECKED = 3;
        /// <summary>
        /// Button numbers line up with ARC_TEXT indexes: 0 (PACKETS_BUTTON) gives "Antennas", 1
        /// "Data", 2 "Others" and 3 (ADVANCED_UNCHECKED) the last, empty entry, so the constants
        /// and the array must stay in the same order.
        /// </summary>
        private const int DATA_BUTTON = 1;
        private const int OTHERS_BUTTON = 2;

        // Indicates the button that is currently checked or selected.
        private const int PACKETS_BUTTON = 0;

        // Data retention variables
        private bool _atHome;
        private bool _hasFilter;
        private bool _hasSelection;
        private bool _hasSelectionFromClickEvent;
        private readonly IEventAggregator eventAggregator;
        private SubscriptionToken signalTreepieTypeToken;
        private Arc _itsArcSelected;

        private TreepieTypeEnum _itsTreepieType;

        // Sets visible flag to true if a selection is made and false if not.
        private bool _itsVisibilityFlag;

        private SubscriptionToken receiveAtHomeToken;

        private SubscriptionToken _receiveForceUpdate;
        private readonly PacketCollectionContainer _packetCollectionContainer;

        private SubscriptionToken _receiveRedrawChartsSubscriptionToken;

        private SubscriptionToken receiveSomethingIsSelectedToken;

        // Contains the entire graph measurement
        private Arc itsBigGraph;

        private bool _sent_all_tc_event;

        private SubscriptionToken _subscriptionTokenA;
        private SubscriptionToken _subscriptionTokenB;
        private SubscriptionToken _subscriptionTokenC;

        /// <summary>
        /// Created with the instance, so it is never null at construction; reading a treepie type
        /// that has no entry through the indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<TreepieTypeEnum, int> arcIndices = new Dictionary<TreepieTypeEnum, int>();
        private CancellationTokenSource CancellationToken;

        private SelectedGroupTypeSynchronizer _selectedGroupTypeSynchronizer;

        private readonly ILeanalyticsLogger _logger;

        private SubscriptionToken _yawcapAttachedSubscriptionToken;

        // Holds the text that is displayed in the window title for each treepie
        private readonly string[] ARC_TEXT = { "Antennas", "Data", "Others", "" };

        private ICommand _itsSwitchCommand;
        private double _itsTreepieRadius;
        private List<TreepieBaseViewModel> _itsTreepies;
        private bool _itsVisualizeTreepieFlag;

        public bool ItsArcVisibilityFlag { get; set; }

        public bool ItsAtHomeFlag { get; set; }

        public bool ItsClearOldTreepiesInViewFlag { get; set; }

        public Arc ItsHighlightedArc { get; set; }

        public Arc ItsSelectedArc { get; set; }

        public TreepieTypeEnum ItsSelectedTreepie { get; set; }

        public bool ItsSplashTextVisibilityFlag { get; set; }

        /// <summary>
        /// The setter is private, so only this class can assign the command; bindings can only read
        /// it.
        /// </summary>
        public ICommand ItsSwitchCommand
        {
            get;
            private set;
        }

        public bool ItsTorchTransferedFlag { get; set; }

        public double ItsTreepieRadius
        {
            get;
            set;
        }

        /// <summary>
        /// Private setter: outside code cannot replace the list, but it can still change items in
        /// the same List instance, since a List is mutable.
        /// </summary>
        public List<TreepieBaseViewModel> ItsTreepies
        {
            get;
            private set;
        }

        public bool ItsVisualizeTreepieFlag { get; set; }
    }
}
