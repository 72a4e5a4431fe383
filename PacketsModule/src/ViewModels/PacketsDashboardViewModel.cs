/*
 * Holds the state behind the packets dashboard tab: its title and tab tag, whether processing is
 * active, whether the tab may become active, and where the splitter sits. It is exported through
 * MEF and implements IDashboardView and IDisposable. It keeps an event aggregator and a processing
 * progress notifier, and gets an analytics logger from MEF.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.Infrastructure.Windows.Interfaces;
using RalnoVan.WiFi;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.ReportBuilder.Models;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure;
using Infrastructure.ViewModels;


namespace PacketsModule.ViewModels
{
    [Export]
    internal partial class PacketsDashboardViewModel : NotificationObject, IDashboardView, IDisposable
    {
        private const string ItsReportNameBase = "_packets";
        private bool _processingActiveFlag;
        private readonly IEventAggregator ItsEventAggregator;
        private bool _canBecomeActiveFlag;
        private readonly ProcessingProgressNotifier ItsProcessingProgressNotifier;
        private string ItsNotificationBase;
        /// <summary>
        /// Filled in by MEF after construction, so the logger cannot be used from the constructor.
        /// </summary>
        [Import]
        private ILeanalyticsLogger ItsLeanalyticsLogger;
        private Tuple<int, int> _splitterLocation;

        /// <summary>
        /// The splitter location is kept as a pair of integers.
        /// </summary>
        public Tuple<int, int> ItsSplitterLocation { get; set; }

        public bool ItsCanBecomeActiveFlag { get; set; }

        public bool ItsProcessingActiveFlag { get; set; }

        public string ItsTabTag { get; set; }

        public string ItsTitle { get; }
    }
}
