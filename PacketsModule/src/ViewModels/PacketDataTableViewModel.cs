/*
 * Holds the state behind a packet data table. It keeps the list of packet descriptors to show and
 * visibility flags for the BSSID, BSSID vendor, client, client vendor and SSID columns. It also
 * has an alias edit command, an alias service, and references for settings, analytics logging and
 * event subscription. It is exported through MEF and derives from Prism's NotificationObject, so
 * it can raise property change notifications for bound views.
 */
using System.Windows;
using RalnoVan.Infrastructure.Interfaces;
using RalnoVan.ReportBuilder.Models;
using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using ParserLibInterface;
using System.Collections.Generic;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Leanalytics.Interfaces;
using PacketModel;
using System;
using System.Windows.Input;


namespace PacketsModule.ViewModels
{
    [Export]
    public sealed partial class PacketDataTableViewModel : NotificationObject, IReportDelegate, IDisposable
    {
        private bool _bssidVendorVisibilityFlag;
        private bool _bssidVisibilityFlag;
        private bool _clientVendorVisibilityFlag;
        private bool _clientVisibilityFlag;
        private readonly PacketCollectionContainer _packetCollectionContainer;
        private ObservableCollection<IPacketDescriptor> _packetDescriptorList;
        private bool _ssidVisibilityFlag;
        private readonly IAppSettingsAccessor _appSettingsAccessor;
        private readonly ILeanalyticsLogger _leanalyticsLogger;
        /// <summary>
        /// Prism's Subscribe returns a token like this one, and passing it back to Unsubscribe ends
        /// that subscription.
        /// </summary>
        private SubscriptionToken _subscriptionToken;
        private IEventAggregator _eventAggregator;
        /// <summary>
        /// MEF sets imported fields only after the constructor has run, so this service is not yet
        /// available inside the constructor.
        /// </summary>
        [Import]
        private ApAliasService _apAliasService;
        private ICommand _editAliasCommandHandler;
        private Dictionary<string, bool> _columnVisibilities;

        public ICommand ItsEditAliasCommandHandler { get; private set; }
        public Dictionary<string, bool> ItsColumnVisibilities { get; private set; }
        public bool ItsBssidVendorVisibilityFlag { get; set; }
        public bool ItsBssidVisibilityFlag { get; set; }
        public bool ItsClientVendorVisibilityFlag { get; set; }
        public bool ItsClientVisibilityFlag { get; set; }
        /// <summary>
        /// ObservableCollection raises change notifications when items are added or removed, so a
        /// view bound to it follows the list without being reset.
        /// </summary>
        public ObservableCollection<IPacketDescriptor> ItsPacketDescriptorList { get; set; }
        public ApAliasService ItsApAliasService { get; set; }
        public string ItsReportName { get; }
        public bool ItsSsidVisibilityFlag { get; set; }
    }
}
