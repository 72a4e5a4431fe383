/*
 * A breadcrumb element exported for composition as an IHeaderTabElement, whose tag setter also
 * publishes events on the global event aggregator. Depending on the runtime type of the new tag,
 * one or two events go out describing a treepie type, an ESSID, a folder, a device or a client
 * group. Non-blank strings are compared with two fixed names and resolved through the antennas
 * tile of the treepie list singleton.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

using Filters.Models;
using Filters.Services;

using RalnoVan.Infrastructure.Events;

using PacketModel;
using RalnoVan.NetworkObjectModel;

using SharedVisualizationModule.ViewModel;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Interaction logic for BreadcrumbUserControl.xaml
    /// </summary>
    [Export(typeof(IHeaderTabElement))]
    public partial class BreadcrumbUserControl : UserControl, IHeaderTabElement
    {
        private object _itsTag;

        public BreadcrumbUserControl()
        {
            InitializeComponent();
        }

        public object ItsTag {
            get
            {
                // With no tag stored, including after null is assigned, the getter returns the
                // control itself, so readers never get null.
                return _itsTag ?? this;
            }

            // Setting the tag keeps it and acts as navigation: the runtime type of the value
            // decides which events are published, and a value that matches no case publishes nothing.
            set
            {
                _itsTag = value;
                // Only the first matching branch runs, so a value whose type passes more than one
                // test takes the earlier one; null fails every test and publishes nothing.
                if (value is TreepieBaseViewModel) {
                    GlobalEventAggregator.EventAggregator.GetEvent<SignalTreepieType>().Publish(
                        new TreepieData((value as TreepieBaseViewModel).ItsTreepieType, false, true));
                } else if (value is Essid) {
                    // The selection event is published first and the visualization event second,
                    // both with the same Essid.
                    GlobalEventAggregator.EventAggregator.GetEvent<SignalBssidActiveSelectionPlusChildren>().Publish(
                        new ActiveSelectionPlusChildrenData(value as Essid));
                    GlobalEventAggregator.EventAggregator.GetEvent<SignalEssidForViz>().Publish(value as Essid);
                } else if (value is Folder) {
                    // The Essid is built from the folder's Path separately for each of the two
                    // events.
                    GlobalEventAggregator.EventAggregator.GetEvent<SignalBssidFolder>().Publish(
                        new BssidFolderData(value as Folder, Essid.FromString((value as Folder).Path)));

                    GlobalEventAggregator.EventAggregator.GetEvent<SignalEssidForViz>().Publish(
                        Essid.FromString((value as Folder).Path));
                } else if (value is Device) {
                    GlobalEventAggregator.EventAggregator.GetEvent<SignalClientActiveSelectionPlusChildren>().Publish(
                        new ActiveSelectionPlusChildrenData(value as Device));
                } else if (value is GroupContainer) {
                    GlobalEventAggregator.EventAggregator.GetEvent<SignalClientFolder>().Publish(
                        new ClientFolderData(value as GroupContainer));
                } else if (value is string && string.IsNullOrWhiteSpace(value as string) == false) {
                    // NOTE: this is a hackey way to treat the root of the folder hierarchy which makes explicit assumptions about which value is being set
                    var deviceViewModel = TreepieListSingletonWrapper.ItsWrapper.ItsTileList[TreepieType.Antennas];
                    // If the antennas tile or its group container is null, the string is stored
                    // but nothing is published.
                    if (deviceViewModel != null && deviceViewModel.ItsGroupContainer != null) {
                        // The comparison trims and ignores case, so " ESSID " matches; a string
                        // that matches neither name publishes nothing.
                        if (string.Equals((value as string).Trim(), "essid", StringComparison.OrdinalIgnoreCase)) {
                            GlobalEventAggregator.EventAggregator.GetEvent<SignalBssidFolder>().Publish(
                                new BssidFolderData(deviceViewModel.ItsGroupContainer.Root, Essid.Empty));
                        } else if (string.Equals(
                            (value as string).Trim(),
                            FilterController.MacStringHeader,
                            StringComparison.OrdinalIgnoreCase)) {
                            GlobalEventAggregator.EventAggregator.GetEvent<SignalClientFolder>().Publish(
                                new ClientFolderData(deviceViewModel.ItsGroupContainer));
                        }
                    }
                }
            }
        }

        [Import]
        private BreadcrumbViewModel Breadcrumb { get; set; }
    }
}
