/*
 * Holds the state that the subframe filter view binds to: a collection of supertype filters, each
 * holding its own type/subtype filters, plus one command for selection changes at the supertype
 * level and one at the type level. Setting the collection or either command raises a change
 * notification so bindings refresh, and only code inside this class can replace the commands.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Controls;
using RalnoVan.Infrastructure.Events;
using RalnoVan.WiFi.Enums;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Filters.Models;
using Filters.Services;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.Infrastructure.ViewModels;

namespace Filters.ViewModels
{
    /// <summary>
    /// This class manages the GUI for the SubFrame Filter
    /// </summary>
    [Export]
    class SubframeFilterViewModel : NotificationObject
    {
        /// <summary>
        /// These collaborators are readonly, so they can be assigned only in a constructor or
        /// initializer.
        /// </summary>
        private readonly IEventAggregator itsEventAggregator;
        private readonly IFilterTabHandler itsFilterTabHandler;
        private readonly PacketsFilterService itsPacketsFilterService;
        private readonly ILeanalyticsLogger itsLeanalyticsLogger;
        ObservableCollection<SubframeSuperFilter> itsSubframeSuperFilters;
        ICommand itsSubframeSuperFilterSelectionChangedCommand;
        ICommand itsSubframeFilterSelectionChangedCommand;

        /// <summary>
        /// The command called on Filter Selection changed.
        /// </summary>
        public ICommand ItsSubframeFilterSelectionChangedCommand
        {
            private set
            {
                // Assigning the same command instance again returns early and raises no
                // notification.
                if (itsSubframeFilterSelectionChangedCommand == value) return;
                itsSubframeFilterSelectionChangedCommand = value;
                RaisePropertyChanged(() => ItsSubframeFilterSelectionChangedCommand);
            }
            get { return itsSubframeFilterSelectionChangedCommand; }
        }

        /// <summary>
        /// The List of filters by IEEE frame Supertype.
        /// </summary>
        public ObservableCollection<SubframeSuperFilter> ItsSubframeSuperFilters
        {
            get { return itsSubframeSuperFilters; }

            set
            {
                // This is a reference comparison, so setting the same collection instance raises
                // nothing; adds and removes inside the collection are reported by
                // ObservableCollection itself, not by this setter.
                if (itsSubframeSuperFilters == value)
                    return;
                itsSubframeSuperFilters = value;
                RaisePropertyChanged(() => ItsSubframeSuperFilters);
            }
        }

        /// <summary>
        /// The command called on SuperFilter Selection changed.
        /// </summary>
        public ICommand ItsSubframeSuperFilterSelectionChangedCommand
        {
            private set
            {
                // This setter has no equality check, so it raises a notification on every
                // assignment, even of the same command.
                itsSubframeSuperFilterSelectionChangedCommand = value;
                RaisePropertyChanged(() => ItsSubframeSuperFilterSelectionChangedCommand);
            }
            get
            {
                return itsSubframeSuperFilterSelectionChangedCommand;
            }
        }
    }
}
