using System.ComponentModel.Composition;
using RalnoVan.Infrastructure.Windows.Interfaces;
using Microsoft.Practices.Prism.ViewModel;

namespace CaptureModule.ViewModels
{
    /// <summary>
    /// A plain MEF Export, which is shared by default, so the view and any other importer get the
    /// same instance.
    /// </summary>
    [Export]
    public class CaptureDashboardViewModel : NotificationObject, IDashboardView
    {
        #region - Fields -
        /// <summary>
        /// Fixed, so ItsTitle never raises a change notification.
        /// </summary>
        private readonly string _title = "Capture";
        #endregion - Fields -

        #region - Properties -
        /// <summary>
        /// Whether we can have focus or not.
        /// </summary>
        public bool ItsCanBecomeActiveFlag
        {
            get;
            set;
        }

        /// <summary>
        /// A tag that contains if there is something important that the user is required to see, even if they're not looking at our tab.
        /// </summary>
        public string ItsTabTag
        {
            get;
            set;
        }

        /// <summary>
        /// The title, displayed on the tab and in the accordion.
        /// </summary>
        public string ItsTitle => _title;
        #endregion - Properties -
    }
}
