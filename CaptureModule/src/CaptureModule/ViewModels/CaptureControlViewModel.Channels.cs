using System.Collections.Generic;
using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Events;

namespace CaptureModule.ViewModels
{
    public partial class CaptureControlViewModel
    {
        #region - Constructors -
        /// <summary>
        /// Starts on the 2.4 GHz band with its first channel; the fields are set directly, so the
        /// settings are not marked changed.
        /// </summary>
        [ImportingConstructor]
        public CaptureControlViewModel(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            _availableChannelList = BuildAvailableChannelList();
            _selectedChannel = _availableChannelList[0];
        }
        #endregion - Constructors -

        #region - Methods -
        /// <summary>
        /// Lists the channel numbers of the selected band: 1 to 14 for 2.4 GHz; 36 to 64, 100 to
        /// 140 and 149 to 165, in steps of 4, for 5 GHz.
        /// </summary>
        private List<string> BuildAvailableChannelList()
        {
            var channels = new List<string>();
            if (_channelBand == ChannelBandEnum.TwoGhz)
            {
                for (int channel = 1; channel <= 14; channel++)
                {
                    channels.Add(channel.ToString());
                }
            }
            else
            {
                foreach (int[] range in new[] { new[] { 36, 64 }, new[] { 100, 140 }, new[] { 149, 165 } })
                {
                    for (int channel = range[0]; channel <= range[1]; channel += 4)
                    {
                        channels.Add(channel.ToString());
                    }
                }
            }

            return channels;
        }

        /// <summary>
        /// No adapter is known yet, so the device lists start empty.
        /// </summary>
        public void OnImportsSatisfied()
        {
            _deviceNameList = new List<string>();
            _deviceAmendedList = new List<string>();
            ItsDeviceFullList = _deviceNameList;
        }

        /// <summary>
        /// Ends the view model's event subscriptions.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _captureEventToken?.Dispose();
            _appTermToken?.Dispose();
            _disposed = true;
        }
        #endregion - Methods -
    }
}
