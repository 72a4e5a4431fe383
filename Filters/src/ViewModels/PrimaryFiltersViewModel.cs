using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Filters.Models;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Interfaces;
using RalnoVan.Infrastructure.ViewModels;
using PacketModel;
using System.Windows;
using RalnoVan.Leanalytics.Interfaces;
using Filters.ViewModels;

namespace Filters.ViewModels
{
    /// <summary>
    /// Represents the backing data for the Primary filters.
    /// </summary>
    [Export]
    class PrimaryFiltersViewModel : NotificationObject
    {
        FilterElement itsClientVendorFilterElement;
        private readonly IEventAggregator itsEventAggregator;
        private readonly IFilterTabHandler itsFilterTabHandler;
        FilterElement itsDataRateFilterElement;
        IList<FilterElement> itsRssiList;
        FilterElement itsMacFilterElement;
        FilterElement itsSsidOrVendorFilterElement;
        private readonly PacketCollectionContainer itsPacketCollectionContainer;
        private readonly ILeanalyticsLogger itsLeanalyticsLogger;
        private readonly PacketsFilterService itsPacketsFilterService;
        FilterElement itsRssiFilterElement;
        bool itsShowInvalidPacketsFlag;
        IList<FilterElement> itsChannelList;
        List<string> itsSsidOrVendorList;
        List<string> itsMacAddressList;
        List<FilterElement> itsSecurityFilterList;
        List<string> itsClientVendorList;
        IList<FilterElement> itsDataRateList;
        FilterDropDownViewModel itsChannelDropDownViewModel;
        ICommand itsMacFilterCommand;
        IValidator itsMacAddressValidator;
        ICommand itsSsidOrVendorFilterCommand;
        ICommand itsDataRateFilterCommand;
        ICommand itsRssiFilterCommand;
        ICommand itsClientVendorFilterCommand;
        ICommand itsChannelFilterCommand;
        
        /// <summary>
        /// Channel filter drop down view model.
        /// </summary>
        public FilterDropDownViewModel ItsChannelDropDownViewModel
        {
            get { return itsChannelDropDownViewModel; }
            set
            {
                if (itsChannelDropDownViewModel == value) return;
                itsChannelDropDownViewModel = value;
                RaisePropertyChanged(() => ItsChannelDropDownViewModel);
            }
        }
   
        /// <summary>
        /// The command to issue when filtering by channel.
        /// </summary>
        public ICommand ItsChannelFilterCommand
        {
            // The command is set only inside this class; bindings read it through the getter.
            private set
            {
                if (itsChannelFilterCommand == value) return;
                itsChannelFilterCommand = value;
                RaisePropertyChanged(() => ItsChannelFilterCommand);
            }
            get
            {
                return itsChannelFilterCommand;
            }
        }


        /// <summary>
        /// Validates mac addresses.
        /// </summary>
        public IValidator ItsMacAddressValidator
        {
            get { return itsMacAddressValidator; }
            // Assigning a new validator notifies, so a bound text box picks up the new validation
            // rules.
            set
            {
                if (itsMacAddressValidator == value) return;
                itsMacAddressValidator = value;
                RaisePropertyChanged(() => ItsMacAddressValidator);
            }
        }
        /// <summary>
        /// The command to issue when filtering by data rate.
        /// </summary>
        public ICommand ItsDataRateFilterCommand
        {
            private set
            {
                if (itsDataRateFilterCommand == value) return;
                itsDataRateFilterCommand = value;
                RaisePropertyChanged(() => ItsDataRateFilterCommand);
            }
            get
            {
                return itsDataRateFilterCommand;
            }
        }
        /// <summary>
        /// Filter element for packets within data rate range in the Range text box.
        /// </summary>
        public FilterElement ItsDataRateFilterElement
        {
            get { return itsDataRateFilterElement; }
            set
            {
                if (value == itsDataRateFilterElement)
                {
                    return;
                }

                itsDataRateFilterElement = value;
                RaisePropertyChanged(() => ItsDataRateFilterElement);
            }
        }

        /// <summary>
        /// The command to issue when filtering by MAC address.
        /// </summary>
        public ICommand ItsMacFilterCommand
        {
            private set
            {
                if (itsMacFilterCommand == value) return;
                itsMacFilterCommand = value;
                RaisePropertyChanged(() => ItsMacFilterCommand);
            }
            get
            {
                return itsMacFilterCommand;
            }
        }

        /// <summary>
        /// Filter element for the packets by MAC address.
        /// </summary>
        public FilterElement ItsMacFilterElement
        {
            get { return itsMacFilterElement; }
            set
            {
                if (value == itsMacFilterElement)
                {
                    return;
                }

                itsMacFilterElement = value;
                RaisePropertyChanged(() => ItsMacFilterElement);
            }
        }

        /// <summary>
        /// The command to issue when filtering by RSSI.
        /// </summary>
        public ICommand ItsRssiFilterCommand
        {
            private set
            {
                if(itsRssiFilterCommand == value) return;
                itsRssiFilterCommand = value;
                RaisePropertyChanged(() => ItsRssiFilterCommand);
            }
            get
            {
                return itsRssiFilterCommand;
            }
        }

        /// <summary>
        /// Filter element for the packets by RSSI.
        /// </summary>
        public FilterElement ItsRssiFilterElement
        {
            get { return itsRssiFilterElement; }
            set
            {
                if (value == itsRssiFilterElement)
                {
                    return;
                }

                itsRssiFilterElement = value;
                RaisePropertyChanged(() => ItsRssiFilterElement);
            }
        }

        /// <summary>
        /// Whether to show invalid packets.
        /// </summary>
        public bool ItsShowInvalidPacketsFlag
        {
            get { return itsShowInvalidPacketsFlag; }
            set
            {
                // Returning early avoids rewriting the preference when the value has not changed.
                if (itsShowInvalidPacketsFlag == value) return;
                itsShowInvalidPacketsFlag = value;
                // The preference is written before notifying, so a handler reading preferences
                // sees the new value.
                Preferences.PrimaryFilterPreferences.SetShowInvalidPackets(itsShowInvalidPacketsFlag);
                RaisePropertyChanged(() => ItsShowInvalidPacketsFlag);
            }
        }
        
        /// <summary>
        /// The command to issue when filtering by SSID/Vendor.
        /// </summary>
        public ICommand ItsSsidOrVendorFilterCommand
        {
            private set
            {
                if (itsSsidOrVendorFilterCommand == value) return;
                itsSsidOrVendorFilterCommand = value;
                RaisePropertyChanged(() => ItsSsidOrVendorFilterCommand);
            }
            get
            {
                return itsSsidOrVendorFilterCommand;
            }
        }

        /// <summary>
        /// Filter element for the packets by SSID.
        /// </summary>
        public FilterElement ItsSsidOrVendorFilterElement
        {
            get { return itsSsidOrVendorFilterElement; }
            set
            {
                // Compared by reference; a different element with the same query still counts as a
                // change.
                if (value == itsSsidOrVendorFilterElement) return;
                itsSsidOrVendorFilterElement = value;
                RaisePropertyChanged(() => ItsSsidOrVendorFilterElement);
            }
        }

        /// <summary>
        /// The SSID/Vendor list shown in the drop down to select.
        /// </summary>
        public List<string> ItsSsidOrVendorList
        {
            get { return itsSsidOrVendorList; }
            set
            {
                // The list is compared by reference, so changing its contents in place raises no
                // notification and the drop down is not refreshed.
                if (itsSsidOrVendorList == value) return;
                itsSsidOrVendorList = value;
                RaisePropertyChanged(() => ItsSsidOrVendorList);
            }
        }

        /// <summary>
        /// The Mac Address list shown in the drop down to select.
        /// </summary>
        public List<string> ItsMacAddressList
        {
            get { return itsMacAddressList; }
            set
            {
                // Like the SSID list, only replacing the whole list notifies the view.
                if (itsMacAddressList == value) return;
                itsMacAddressList = value;
                RaisePropertyChanged(() => ItsMacAddressList);
            }
        }
        /// <summary>
        /// The command to issue when filtering by Client Vendor.
        /// </summary>
        public ICommand ItsClientVendorFilterCommand
        {
            private set
            {
                if (itsClientVendorFilterCommand == value) return;
                itsClientVendorFilterCommand = value;
                RaisePropertyChanged(() => ItsClientVendorFilterCommand);
            }
            get
            {
                return itsClientVendorFilterCommand;
            }
        }

        /// <summary>
        /// Filter element for the packets by Client Vendor.
        /// </summary>
        public FilterElement ItsClientVendorFilterElement
        {
            get { return itsClientVendorFilterElement; }
            set
            {
                if (value == itsClientVendorFilterElement) return;
                itsClientVendorFilterElement = value;
                RaisePropertyChanged(() => ItsClientVendorFilterElement);
            }
        }
        /// <summary>
        /// The Client Vendor list shown in the drop down to select.
        /// </summary>
        public List<string> ItsClientVendorList
        {
            get { return itsClientVendorList; }
            set
            {
                // Only assigning a new list notifies; mutating this one in place goes unseen by
                // bindings.
                if (itsClientVendorList == value) return;
                itsClientVendorList = value;
                RaisePropertyChanged(() => ItsClientVendorList);
            }
        }
    }
}
