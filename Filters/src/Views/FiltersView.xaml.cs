using System.ComponentModel.Composition;
using System.Windows.Controls;
using Filters.ViewModels;

namespace Filters.Views
{
    /// <summary>
    /// The UI element for the view model
    /// </summary>
    [Export]
    public partial class FiltersView
    {
        public FiltersView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The viewmodel that backs this view.
        /// </summary>
        [Import]
        FilterTabsViewModel ItsFilterTabHandler
        {
            // Each import sets the DataContext of one child view; other bindings in this control
            // keep their inherited context.
            set { filterTabsView.DataContext = value; }
        }

        /// <summary>
        /// The viewmodel that backs this view.
        /// </summary>
        [Import]
        PrimaryFiltersViewModel ItsPrimaryFiltersViewModel
        {
            // The invalid-packets check box binds through this child's DataContext, so it works
            // only after this import has run.
            set { filterControlsView.DataContext = value; }
        }

        /// <summary>
        /// The viewmodel that backs this view.
        /// </summary>
        [Import]
        SubframeFilterViewModel ItsSubFrameFilterViewModel
        {
            set { subframeFilterView.DataContext = value; }
        }

        /// <summary>
        /// The viewmodel that backs this view.
        /// </summary>
        [Import]
        GroupTypeSelectorViewModel ItsGroupTypeSelectorViewModel
        {
            set { groupTypeSelectorView.DataContext = value; }
        }
    }
}
