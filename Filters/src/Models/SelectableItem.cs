using RalnoVan.Infrastructure.ViewModels;

namespace Filters.Models
{
    /// <summary>
    /// Represents the text element of a combo list.
    /// </summary>
    public class SelectableItem : NotificationObject
    {
        bool itsSelectedState;

        /// <summary>
        /// Whether the SelectableItem is selected or not.
        /// </summary>
        public bool ItsSelectedState
        {
            get { return itsSelectedState; }
            set
            {
                // Repeated clicks on an already selected item raise no notification.
                if (value == itsSelectedState) return;
                itsSelectedState = value;
                RaisePropertyChanged(() => ItsSelectedState);
            }
        }

        string itsValue;

        /// <summary>
        /// The string used to display in the GUI.
        /// </summary>
        public string ItsValue
        {
            get { return itsValue; }
            set
            {
                if (value == itsValue) return;
                itsValue = value;
                RaisePropertyChanged(() => ItsValue);
            }
        }
    }
}
