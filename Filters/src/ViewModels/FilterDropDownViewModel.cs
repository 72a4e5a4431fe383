using System.Collections.ObjectModel;
using System.Windows.Input;
using Filters.Models;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.ViewModels;
using System.ComponentModel.Composition;
using System.Windows;

namespace Filters.ViewModels
{
    /// <summary>
    /// Drop down UI elements backing data.
    /// </summary>
    public class FilterDropDownViewModel : NotificationObject
    {
        ICommand itsCommand;
        ObservableCollection<SelectableItem> itsDropDownList;
        /// <summary>
        /// MEF assigns this after construction, so it is null inside the constructor.
        /// </summary>
        [Import]
        private readonly IEventAggregator itsEventAggregator;
        bool itsDropDownEnabled;
        /// <summary>
        /// The command to be issued when doing a DropDown List objects.
        /// </summary>
        public ICommand ItsCommand
        {
            get { return itsCommand; }
            set
            {
                if (itsCommand == value) return;
                itsCommand = value;
                RaisePropertyChanged(() => ItsCommand);
            }
        }
        /// <summary>
        /// Whether this DropDown is enabled.
        /// </summary>
        public bool ItsDropDownEnabled
        {
            get
            {
                return itsDropDownEnabled;
            }
            set
            {
                if (itsDropDownEnabled == value) return;
                itsDropDownEnabled = value;
                // Disabling the drop down empties its list; this throws if ItsDropDownList was
                // never assigned.
                if (itsDropDownEnabled == false)
                    ItsDropDownList.Clear();
                // Raised after the list is cleared, so listeners see an empty list when they react
                // to the disabled state.
                RaisePropertyChanged(() => ItsDropDownEnabled);
            }
        }

        IInputElement itsCommandTarget;

        /// <summary>
        /// The target to use for the command issued when a DropDown List object is specified.
        /// </summary>
        public IInputElement ItsCommandTarget
        {
            get { return itsCommandTarget; }
            set
            {
                if (itsCommandTarget == value) return;
                itsCommandTarget = value;
                RaisePropertyChanged(() => ItsCommandTarget);
            }
        }

        /// <summary>
        /// The list that will be placed in a DropDown.
        /// </summary>
        public ObservableCollection<SelectableItem> ItsDropDownList
        {
            get { return itsDropDownList; }
            set
            {
                if (itsDropDownList == value) return;
                itsDropDownList = value;
                RaisePropertyChanged(() => ItsDropDownList);
            }
        }
    }
}
