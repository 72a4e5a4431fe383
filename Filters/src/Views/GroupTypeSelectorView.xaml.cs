using System.ComponentModel.Composition;
using System.Windows.Controls;
using Filters.ViewModels;
using RalnoVan.WiFi.Enums;

namespace Filters.Views
{
    /// <summary>
    /// Lets the user select what GroupType they
    /// would like to use when creating sensor networks.
    /// </summary>
    [Export]
    public partial class GroupTypeSelectorView
    {
        public GroupTypeSelectorView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The logic for this view.
        /// </summary>
        [Import]
        internal GroupTypeSelectorViewModel ItsGroupTypeSelectorViewModel
        {
            // MEF calls this on import, so the view model becomes the data context only after
            // composition.
            set { DataContext = value; }
        }
    }
}
