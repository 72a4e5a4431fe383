using RalnoVan.Infrastructure.ViewModels;
using System.Windows.Input;

namespace Filters.Models
{
    /// <summary>
    /// An element representing some filter.
    /// </summary>
    public class FilterElement : NotificationObject, ITabElement
    {
        /// <summary>
        /// Backing field for ItsInclusiveFilterFlag; defaults to false, so a new element is
        /// exclusive until set.
        /// </summary>
        bool itsInclusiveFilterFlag;

        /// <summary>
        /// Whether this filter is inclusive or not.  If inclusive,
        /// matching packets are added to the result.  Otherwise,
        /// matching packets are excluded from the result.
        /// </summary>
        public bool ItsInclusiveFilterFlag
        {
            get { return itsInclusiveFilterFlag; }
            set
            {
                // Returning early on an unchanged value keeps bound views from getting redundant
                // PropertyChanged notifications.
                if (itsInclusiveFilterFlag == value) return;
                itsInclusiveFilterFlag = value;
                RaisePropertyChanged(() => ItsInclusiveFilterFlag);
            }
        }

        string itsQueryString;

        /// <summary>
        /// The query string with which to match packets.
        /// </summary>
        public string ItsQueryString
        {
            get { return itsQueryString; }
            set
            {
                // String equality here is by value, so assigning an equal string does not raise
                // PropertyChanged.
                if (itsQueryString == value) return;
                itsQueryString = value;
                RaisePropertyChanged(() => ItsQueryString);
            }
        }

        ICommand itsRemoveCommand;

        public FilterElementType ItsFilterElementType { get; set; }

        /// <summary>
        /// The command to remove this filter from FilterElements.
        /// </summary>
        public ICommand ItsRemoveCommand
        {
            get { return itsRemoveCommand; }
            // The setter is private and raises PropertyChanged on every assignment, even when the
            // same command is set again.
            private set
            {
                itsRemoveCommand = value;
                RaisePropertyChanged(() => ItsRemoveCommand);
            }
        }

        object itsTag;

        public object ItsTag
        {
            get { return itsTag; }
            set
            {
                // Tag is compared by reference, so an equal but distinct object still counts as a
                // change.
                if (itsTag == value) return;
                itsTag = value;
                RaisePropertyChanged(() => ItsTag);
            }
        }

        Key itsKey;

        public Key ItsKey
        {
            get { return itsKey; }
            set
            {
                if (itsKey == value) return;
                itsKey = value;
                RaisePropertyChanged(() => ItsKey);
            }
        }
    }
}
