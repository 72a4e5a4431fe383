/*
 * Tests the capture settings view model composed through MEF. The channel list follows the band, a
 * real change sets ItsSettingsChangedFlag, and the apply command clears it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using CaptureModule.ViewModels;
using RalnoVan.Capture;
using RalnoVan.Infrastructure.Events;
using Xunit;
using static CaptureModule.ViewModels.CaptureControlViewModel;

namespace Tests
{
    public class CaptureSettingsTests
    {
        /// <summary>
        /// A TypeCatalog with only the view model and the global aggregator satisfies its imports.
        /// Each call builds a fresh container and view model.
        /// </summary>
        private static CaptureControlViewModel Compose()
        {
            var catalog = new TypeCatalog(typeof(CaptureControlViewModel), typeof(GlobalEventAggregator));
            return new CompositionContainer(catalog).GetExportedValue<CaptureControlViewModel>();
        }

        [Fact]
        public void SwitchingBandListsItsChannelsAndApplyClearsTheChange()
        {
            CaptureControlViewModel viewModel = Compose();
            Assert.Equal(ChannelBandEnum.TwoGhz, viewModel.ItsChannelBand);
            // The 2 GHz band offers channels 1 to 14, as strings.
            Assert.Equal(Enumerable.Range(1, 14).Select(n => n.ToString()), viewModel.ItsAvailableChannelList);
            Assert.Equal("1", viewModel.ItsSelectedChannel);
            Assert.False(viewModel.ItsSettingsChangedFlag);
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            viewModel.ItsChannelBand = ChannelBandEnum.FiveGhz;
            Assert.Contains(nameof(viewModel.ItsAvailableChannelList), changed);

            string[] fiveGhz = { "36", "40", "44", "48", "52", "56", "60", "64", "100", "104", "108", "112", "116",
                "120", "124", "128", "132", "136", "140", "149", "153", "157", "161", "165" };
            Assert.Equal(fiveGhz, viewModel.ItsAvailableChannelList);
            // After the switch, the first 5 GHz channel, 36, is selected.
            Assert.Equal("36", viewModel.ItsSelectedChannel);
            Assert.True(viewModel.ItsSettingsChangedFlag);

            viewModel.ItsApplyButtonCommand.Execute(null);
            Assert.False(viewModel.ItsSettingsChangedFlag);
        }

        [Fact]
        public void DeviceKeepsTheChannelAndRepeatedValuesChangeNothing()
        {
            CaptureControlViewModel viewModel = Compose();
            // Channel 6 is applied first, so the device change below starts from a clear flag.
            viewModel.ItsSelectedChannel = "6";
            viewModel.ItsApplyButtonCommand.Execute(null);
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Choosing a device re-lists the channels but keeps channel 6, and it counts as a
            // change.
            viewModel.ItsSelectedDevice = "AirPcap USB wireless capture adapter nr. 00";
            Assert.Contains(nameof(viewModel.ItsAvailableChannelList), changed);
            Assert.Equal("6", viewModel.ItsSelectedChannel);
            Assert.True(viewModel.ItsSettingsChangedFlag);
            viewModel.ItsApplyButtonCommand.Execute(null);

            // Setting the band and the bond to the values they already hold must leave the flag
            // clear.
            viewModel.ItsChannelBand = ChannelBandEnum.TwoGhz;
            viewModel.ItsBondedChannelValue = ChannelBondValuesEnum.SearchMode;
            Assert.False(viewModel.ItsSettingsChangedFlag);

            // A bond value that differs does set the flag.
            viewModel.ItsBondedChannelValue = ChannelBondValuesEnum.BondAbove;
            Assert.True(viewModel.ItsSettingsChangedFlag);
        }
    }
}
