using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using System;
using RalnoVan.Infrastructure.ViewModels;
using Microsoft.Practices.Prism.ViewModel;
using RalnoVan.Capture;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure;
using Leanalytics = RalnoVan.Leanalytics;
using Tweetlet = RalnoVan.Capture.Tweetlet;
using CaptureModule.Services;
using Infrastructure.Services;
using Infrastructure.ViewModels;

namespace CaptureModule.ViewModels
{
    /// <summary>
    /// A view model definition for a capture control.
    /// </summary>
    [Export(typeof(CaptureControlViewModel))]
    public partial class CaptureControlViewModel : Microsoft.Practices.Prism.ViewModel.NotificationObject, IDisposable, IPartImportsSatisfiedNotification
    {
        #region - Constants (Compile-Time Constants) -
        private const string MultiChannelAggregatorName = "Multi-Channel Aggregator";
        #endregion - Constants (Compile-Time Constants) -
        
        #region - Fields -

        private bool _disposed;
        /// <summary>
        /// Starts in SearchMode; because the setter only acts on a change, setting SearchMode first
        /// does not mark settings changed.
        /// </summary>
        private ChannelBondValuesEnum _bondedChannelValue = ChannelBondValuesEnum.SearchMode;
        private CaptureHandler _captureHandler;
        private CaptureFileSaver _captureFileSaver;
        private ChannelBandEnum _channelBand;
        private List<string> _availableChannelList;
        private readonly IEventAggregator _eventAggregator;
        private List<string> _deviceAmendedList;
        private string _airPcapConfigurationBoxTitle = "";
        private string _activeDeviceName = "";
        private bool _settingsChangedFlag = false;
        private string _selectedChannel;
        private string _selectedConfigDevice;
        private string _selectedDevice;
        private List<string> _deviceNameList;
        private SubscriptionToken _captureEventToken;
        private ProgressNotificationViewModel _progressNotificationViewModel;
        private CapturingProgressNotifier _capturingProgressNotifier;
        private bool _startButtonEnabledFlag = true;
        private bool _stopButtonEnabledFlag = false;
        private bool _captureActiveFlag = false;
        private SubscriptionToken _appTermToken;
        private ICommand _applyCommand;
        private ICommand _startCommand;
        private ICommand _stopCommand;
        #endregion - Fields -
        
        #region - Enumerations -
        /// <summary>
        /// An enumeration that defines the band that has been selected to 
        /// be captured.
        /// </summary>
        public enum ChannelBandEnum
        {
            TwoGhz, // 2.4 GHz
            FiveGhz  // 5 GHz
        }
        #endregion - Enumerations -

        #region - Properties (Public) -

        /// <summary>
        /// Stores a string that should be displayed in the box that contains 
        /// the AirPcap configuration controls.
        /// </summary>
        public string ItsAirPcapConfigurationBoxTitle => _airPcapConfigurationBoxTitle;

        /// <summary>
        /// Stores the string that should be used as a header if the AirPcap device is detected to be inactive.
        /// </summary>
        public string ItsInactiveAirPcapHeader
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the string that should be used as a message if the AirPcap device is detected to be inactive.
        /// </summary>
        public string ItsInactiveAirPcapMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Stores a flag that is true when the module detects all neccessary AirPcap components (driver, device). 
        /// </summary>
        public bool ItsAirPcapDetectedFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Stores a command that can be called to as an intermediary between the apply button in the UI and the capture handlers.
        /// </summary>
        public ICommand ItsApplyButtonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// A list of the names of the channels available on the given adapter.
        /// </summary>
        public List<string> ItsAvailableChannelList => _availableChannelList;

        /// <summary>
        /// Stores the current bonding value.
        /// </summary>
        public ChannelBondValuesEnum ItsBondedChannelValue
        {
            get { return _bondedChannelValue; }
            set
            {
                // Setting the same value does nothing, so reloading saved settings cannot by
                // itself mark settings changed.
                if (this.ItsBondedChannelValue != value)
                {
                    _bondedChannelValue = value;
                    RaisePropertyChanged(nameof(ItsBondedChannelValue));

                    ItsSettingsChangedFlag = true;
                }
            }
        }

        /// <summary>
        /// Stores a selector that is used to keep track of the selected channel band. Primarily 
        /// needed for the UI, but needed to be in a module dependency. There's a special method 
        /// that pulls a different string from the selected SelectedChannel property depending on what is selected.
        /// </summary>
        public ChannelBandEnum ItsChannelBand
        {
            get { return _channelBand; }
            set
            {
                if (this.ItsChannelBand != value)
                {
                    _channelBand = value;
                    RaisePropertyChanged(nameof(ItsChannelBand));

                    // The list is rebuilt before a channel is picked, so the index below reads the
                    // new band's channels.
                    _availableChannelList = BuildAvailableChannelList();
                    RaisePropertyChanged(nameof(ItsAvailableChannelList));

                    //Modify the selected value, there's no reason to have it 
                    //set to 5GHz if we just changed to the 2.4GHz band.
                    ItsSelectedChannel = ItsAvailableChannelList[0];

                    //Log the settings change.
                    ItsSettingsChangedFlag = true;
                }
            }
        }

        /// <summary>
        /// Stores a list of the available adapters that can be captured on.
        /// </summary>
        public List<string> ItsDeviceAmendedList => _deviceAmendedList;

        /// <summary>
        /// Stores the full list of adapter names that we have currently plugged in.
        /// </summary>
        public List<string> ItsDeviceFullList
        {
            get;
            set;
        }

        /// <summary>
        /// Stores a flag that is true if there are multiple AirPcap devices available on the machine.
        /// </summary>
        public bool ItsMultipleAirPcapFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the currently selected channel.
        /// </summary>
        public string ItsSelectedChannel
        {
            get { return _selectedChannel; }
            set
            {
                if (ItsSelectedChannel != value)
                {
                    _selectedChannel = value;
                    RaisePropertyChanged(nameof(ItsSelectedChannel));
                    ItsSettingsChangedFlag = true;
                }
            }
        }

        /// <summary>
        /// Stores the currently selected adapter.
        /// </summary>
        public string ItsSelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                if (this.ItsSelectedDevice != value)
                {
                    _selectedDevice = value;
                    RaisePropertyChanged(nameof(ItsSelectedDevice));

                    //Update the channel list based on this media adapter's prowess.
                    _availableChannelList = BuildAvailableChannelList();
                    RaisePropertyChanged(nameof(ItsAvailableChannelList));
                    // The selected channel is left as it was even when the new adapter's list no
                    // longer holds it.
                    ItsSettingsChangedFlag = true;
                }
            }
        }

        /// <summary>
        /// Stores the device that is available for selection in the configuration pane.
        /// </summary>
        public string ItsSelectedConfigDevice
        {
            get { return _selectedConfigDevice; }
            set
            {
                if (this.ItsSelectedConfigDevice != value)
                {
                    _selectedConfigDevice = value;
                    RaisePropertyChanged(nameof(ItsSelectedConfigDevice));
                }
            }
        }

        /// <summary>
        /// Stores the command that we should execute when the start button is clicked.
        /// </summary>
        public ICommand ItsStartButtonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the command that we should execute when the stop button is clicked.
        /// </summary>
        public ICommand ItsStopButtonCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Stores a flag that is true when the AirPcap configuration dialog is detected 
        /// to be enabled in Acrylic.
        /// </summary>
        public bool ItsConfigurationAvailableFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Stores a flag that is true when the user has changed something and is free 
        /// to click apply.
        /// </summary>
        public bool ItsSettingsChangedFlag
        {
            get { return _settingsChangedFlag; }
            set
            {
                if (_settingsChangedFlag != value)
                {
                    _settingsChangedFlag = value;

                    // A new command is built on each flip of the flag, and no change is raised for
                    // ItsApplyButtonCommand, so a binding may still hold the old one. Running it
                    // clears the flag.
                    ItsApplyButtonCommand = new RelayCommand(param => this.ItsSettingsChangedFlag = false);

                    //Update the clicked status.
                    RaisePropertyChanged(nameof(ItsSettingsChangedFlag));
                }
            }
        }

        /// <summary>
        /// Just a flag that gives the top-level viewmodel the opportunity to separate capture sessions.
        /// </summary>
        public bool ItsStopButtonEnabledFlag
        {
            get
            {
                return _stopButtonEnabledFlag;
            }
            set
            {
                // Raised on every set, with no equality check.
                _stopButtonEnabledFlag = value;
                RaisePropertyChanged(nameof(ItsStopButtonEnabledFlag));
            }
        }

        #endregion - Properties (Public) -
    }
}
