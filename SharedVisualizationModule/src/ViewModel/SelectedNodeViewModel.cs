/*
 * View model for one selectable node: the access point it shows, the command that selects it,
 * whether selection is enabled, and the selected group type. Each public setter goes through the
 * base SetProperty, so views bound to these values follow assignments. The synchronizer and event
 * aggregator fields are readonly, so they can only be set during construction.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using Filters.Services;
using RalnoVan.Infrastructure.Events;
using RalnoVan.Shared.CoreWiFi;
using RalnoVan.WiFi.Enums;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace SharedVisualizationModule.ViewModel
{
    public class SelectedNodeViewModel : NotificationObject
    {
        #region Fields

        private bool itsSelectionEnabledFlag;

        private GroupType itsSelectedGroupType;

        private readonly SelectedGroupTypeSynchronizer selectedGroupTypeSynchronizer;

        private readonly IEventAggregator itsEventAggregator;

        /// <summary>
        /// Despite its property-style name, this is the private backing field for ItsAccessPoint.
        /// </summary>
        private WiFiAccessPoint ItsWifiAccessPoint;

        private ICommand itsSelectApCommand;

        #endregion Fields

        #region Properties

        #region Public Properties

        public WiFiAccessPoint ItsAccessPoint
        {
            get { return ItsWifiAccessPoint; }
            set { SetProperty(ref ItsWifiAccessPoint, value); }
        }

        /// <summary>
        /// Replaceable through SetProperty, so a view bound to this command picks up a new one when
        /// it is assigned.
        /// </summary>
        public ICommand ItsSelectApCommand
        {
            get { return itsSelectApCommand; }
            set { SetProperty(ref itsSelectApCommand, value); }
        }

        /// <summary>
        /// Kept separate from the command, so selection can be switched off while the command stays
        /// in place.
        /// </summary>
        public bool ItsSelectionEnabledFlag
        {
            get { return itsSelectionEnabledFlag; }
            set { SetProperty(ref itsSelectionEnabledFlag, value); }
        }

        public GroupType ItsSelectedGroupType
        {
            get { return itsSelectedGroupType; }
            set { SetProperty(ref itsSelectedGroupType, value); }
        }

        #endregion Public Properties

        #endregion Properties
    }
}
