/*
 * A view model exported for composition that holds three-state checked flags and commands for
 * bytes, packets and time selectors, a flag that enables the selectors, subscription tokens for
 * event-aggregator subscriptions and private commands for the antennas and packets radios.
 * SlidieComboView imports it and hands it to its SlidieViewModel once all of its imports are set.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Input;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Infrastructure.Services;
using RalnoVan.Infrastructure.ViewModels;
using PacketModel;
using SharedVisualizationModule.View;

namespace SharedVisualizationModule.ViewModel
{
    [Export]
    public partial class TreepieSelectorViewModel : NotificationObject, IDisposable
    {
        bool? _itsBytesCheckedFlag;
        private readonly IEventAggregator eventAggregator;
        SubscriptionToken receiveOuiChartFlagToken;
        private SubscriptionToken receiveSomethingIsSelectedToken;
        bool? _somethingSelectedFlag;
        bool _treepieDisplay;
        bool? _somethingHighlightedFlag;
        SubscriptionToken SignalSomethingIsHighlightedToken;
        
        // Commands
        private ICommand AntennasRadioCheckedCommand;
        private ICommand AntennasRadioUnCheckedCommand;
        private ICommand PacketsRadioCheckedCommand;

        /// <summary>
        /// Nullable like ToggleButton.IsChecked, so it can bind two-way to a radio button or check
        /// box, with null as the indeterminate state.
        /// </summary>
        public bool? ItsBytesCheckedFlag
        {
            get;
            set;
        }

        public ICommand ItsBytesCheckedHandler
        {
            get;
            set;
        }

        public bool? ItsPacketsCheckedFlag
        {
            get;
            set;
        }

        public ICommand ItsPacketsCheckedHandler
        {
            get;
            set;
        }

        public bool ItsSelectorsEnabledFlag
        {
            get;
            set;
        }

        public bool? ItsTimeCheckedFlag
        {
            get;
            set;
        }

        public ICommand ItsTimeCheckedHandler
        {
            get;
            set;
        }
    }
}
