using System.ComponentModel.Composition;
using System;
using System.Threading;
using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.Infrastructure.Events;
using Path = System.IO.Path;
using RalnoVan.Leanalytics.Interfaces;
using CaptureModule.Services;
using System.IO;

namespace CaptureModule.ViewModels
{
    [Export]
    public partial class CaptureDetailsViewModel : NotificationObject, IDisposable
    {
        #region - Constants (Compile-Time Constants) -
        /// <summary>
        /// One unit step is 1024, so 1536 bytes shows as 1.5KB and 1048576 bytes as 1.0MB.
        /// </summary>
        private const int BytesPerUnit = 1024;
        #endregion - Constants (Compile-Time Constants) -

        #region - Imports (Dependency Properties) -
        /// <summary>
        /// Filled in by MEF after construction, so it is still null inside the constructor.
        /// </summary>
        [Import] private CaptureHandler _captureHandler;
        [Import] private ILeanalyticsLogger _leanalyticsLogger;
        #endregion - Imports (Dependency Properties) -

        #region - Fields -
        private string _fileSizeString;
        private string _durationString;
        private string _totalPacketsString;
        private string _badPacketsString;
        /// <summary>
        /// Readonly, so it can be assigned only in a constructor.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private SubscriptionToken _captureStartedToken;
        private SubscriptionToken _captureStoppedToken;
        private CancellationTokenSource _updateCancellationTokenSource;
        private bool _captureInProgressFlag;
        #endregion - Fields -

        #region - Properties (Public)  -
        /// <summary>
        /// Stores a formatted version of the capture file size. Should look like "0.0B" or "0.0KB" or ".MB" or ".GB" or ".TB" or ".PB"
        /// </summary>
        public string ItsFileSizeString
        {
            get { return _fileSizeString; }
            set
            {
                _fileSizeString = value;
                // Raised on every set, even when the value is unchanged, so the view refreshes
                // each time the string is pushed.
                RaisePropertyChanged(nameof(ItsFileSizeString));
            }
        }

        /// <summary>
        /// Stores a formatted version of the capture duration. Should look like "HH:MM:SS" or max out at "999:59:59" just incase.
        /// </summary>
        public string ItsDurationString
        {
            get { return _durationString; }
            set
            {
                _durationString = value;
                RaisePropertyChanged(nameof(ItsDurationString));
            }
        }

        /// <summary>
        /// Stores a formatted version of the capture packet count. Should look like "0" or "0.0K" or ".M" or ".B" or ".T"
        /// </summary>
        public string ItsTotalPacketsString
        {
            get { return _totalPacketsString; }
            set
            {
                _totalPacketsString = value;
                RaisePropertyChanged(nameof(ItsTotalPacketsString));
            }
        }

        /// <summary>
        /// Stores a formated version of the bad packet count. Used the same formatting standard as the capture packet string.
        /// </summary>
        public string ItsBadPacketsString
        {
            get { return _badPacketsString; }
            set
            {
                _badPacketsString = value;
                RaisePropertyChanged(nameof(ItsBadPacketsString));
            }
        }

        /// <summary>
        /// Whether we're in the middle of a capture or not.
        /// </summary>
        public bool ItsCaptureInProgressFlag
        {
            get { return _captureInProgressFlag; }
            set
            {
                _captureInProgressFlag = value;
                // No equality check, so setting the same value still raises a change notification.
                RaisePropertyChanged(nameof(ItsCaptureInProgressFlag));
            }
        }
        #endregion - Properties (Public) -
    }
}
