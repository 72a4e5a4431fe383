/*
 * Holds the state of a MEF-exported, disposable packet filter service. Filter expressions over
 * packet descriptors are stored by filter group and then by string key, next to a count of active
 * filters. It also keeps an event subscription token and references to an event aggregator, a
 * packet collection container and a group type synchronizer.
 */
namespace Filters.Services
{
    using FilterProps;
    using RalnoVan.Infrastructure.Events;
    using PacketModel;
    using ParserLibInterface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Runtime.CompilerServices;
    using System.Windows.Threading;
    using ViewModels;

    [Export]
    public partial class PacketsFilterService : IDisposable
    {
        /// <summary>
        /// Categories that form the outer key of _filters.
        /// </summary>
        private enum FilterGroup
        {
            Ssid,
            Bssid,
            Source,
            Destination,
            Channel,
            Band,
            FrameType,
            DataRate,
            SignalStrength,
            Security,
            Vendor
        }

        private const ulong MarkerAddress = 1234605616436508552UL;

        private readonly IEventAggregator _eventAggregator;

        private readonly PacketCollectionContainer _packetCollectionContainer;

        /// <summary>
        /// Two-level map from filter group, then string key, to a binary filter expression over
        /// IPacketDescriptor.
        /// </summary>
        private Dictionary<FilterGroup, Dictionary<string, BinaryFilterExpression<IPacketDescriptor>>> _filters;

        private int _activeFilterCount;

        /// <summary>
        /// Token kept from an event subscription.
        /// </summary>
        private SubscriptionToken _subscriptionToken;

        private readonly SelectedGroupTypeSynchronizer _selectedGroupTypeSynchronizer;
    }
}
