/*
 * Tests the filters: a saved setting, a drop-down that empties when it is disabled, and a tagged
 * item's full name.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition.Hosting;
using Filters.Models;
using Filters.Properties;
using Filters.ViewModels;
using Xunit;

namespace Tests
{
    public class FilterAndTaggedItemTests
    {
        [Fact]
        public void ShowInvalidPacketsIsSavedInTheFiltersSettings()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(PrimaryFiltersViewModel)));
            PrimaryFiltersViewModel viewModel = container.GetExportedValue<PrimaryFiltersViewModel>();

            viewModel.ItsShowInvalidPacketsFlag = true;
            // Reload reads the stored settings back, so the assert checks what was saved and not
            // only a value held in memory.
            Settings.Default.Reload();
            Assert.True(Settings.Default.ShowInvalidPackets);

            // No reload follows here, so the false value is checked on Settings.Default as it
            // stands.
            viewModel.ItsShowInvalidPacketsFlag = false;
            Assert.False(Settings.Default.ShowInvalidPackets);
        }

        [Fact]
        public void DisablingADropDownEmptiesItsList()
        {
            var dropDown = new FilterDropDownViewModel
            {
                ItsDropDownList = new ObservableCollection<SelectableItem> { new SelectableItem { ItsValue = "6" } },
                ItsDropDownEnabled = true
            };

            dropDown.ItsDropDownEnabled = false;

            Assert.Empty(dropDown.ItsDropDownList);
        }

        [Fact]
        public void TaggedItemFullNameJoinsNameAndOwner()
        {
            // The full name is the item's name, a comma and a space, and then the owner's label.
            var item = new TaggedItem("channel 6") { Owner = new Label("adapter 00") };

            Assert.Equal("channel 6, adapter 00", item.FullName);
        }
    }
}
