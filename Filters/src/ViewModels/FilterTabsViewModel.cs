using System.ComponentModel.Composition;
using System.Collections.ObjectModel;
using Filters.Models;
using RalnoVan.Infrastructure.ViewModels;

namespace Filters.ViewModels
{
    /// <summary>
    /// Exposes the logic that manages the FilterTabsView's
    /// state, and the elements that make up the primary filter tabs.
    /// </summary>
    [Export]
    [Export(typeof(IFilterTabHandler))]
    public class FilterTabsViewModel : NotificationObject, IFilterTabHandler
    {
        ObservableCollection<ITabElement> itsFilterElements;

        /// <summary>
        /// The elements that represent what filters have been applied.
        /// </summary>
        public ObservableCollection<ITabElement> ItsFilterElements
        {
            get { return itsFilterElements; }
            set
            {
                // Replacing the collection notifies the view; adds and removes are reported by the
                // ObservableCollection itself.
                if (itsFilterElements == value)
                {
                    return;
                }

                itsFilterElements = value;
                RaisePropertyChanged(() => ItsFilterElements);
            }
        }
    }
}
