#region

using System;
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows.Input;

using RalnoVan.Infrastructure.Events;
using RalnoVan.Leanalytics.Interfaces;
using RalnoVan.WiFi.Services;

using PacketEngine.Interfaces;

using Infrastructure.ViewModels;

#endregion

namespace PacketModel
{
  /// <summary>Service used to load packets</summary>
  [Export]
  public partial class PacketParser : IDisposable, IPartImportsSatisfiedNotification
  {
    /// <summary>Reference to the comand to load the packets</summary>
    private readonly ICommand its_commandLoadPackets;

    /// <summary>Boolean to know if we are receieving packets</summary>
    private bool its_receiveCallbacksCalled;

    /// <summary>The directory to save the packets to</summary>
    private string its_saveTempPacketDirPath;

    /// <summary>The Packet Event</summary>
    private readonly IEventAggregator its_eventAggregator;

    /// <summary>The load progress notifier</summary>
    [Import]
    private ProgressNotificationViewModel its_loadProgressNotificationViewModel;

    /// <summary>The load progress notifier</summary>
    [Import]
    public LoadingProgressNotifier _progressNotifier;

    /// <summary>
    /// Set when the user asks to cancel; the load loop checks it alongside the cancel tokens.
    /// </summary>
    private bool its_cancelRequest;

    /// <summary>
    /// Set once processing completes so later callbacks can tell the load is over.
    /// </summary>
    private bool its_processingFinishedFlag;

    /// <summary>
    /// Tokens for event aggregator subscriptions; they must be kept so the subscriptions can be
    /// removed on dispose.
    /// </summary>
    private SubscriptionToken its_subscriptionToken;

    /// <summary>Reference to the packet collection container</summary>
    private readonly PacketCollectionContainer its_packetCollectionContainer;

    /// <summary>
    /// Cancels the load stage; separate from the processing source so each stage can be stopped on
    /// its own.
    /// </summary>
    private CancellationTokenSource its_loadCancelTokenSource;

    /// <summary>
    /// Wrapper around the parser library that does the actual packet reading.
    /// </summary>
    private ParserLibWrapper.Wrapper its_wrapper;

    /// <summary>
    /// Filled by MEF after construction, so it is null inside the constructor.
    /// </summary>
    [Import]
    private ILeanalyticsLogger its_leanalyticsLogger;

    /// <summary>
    /// Also imported by MEF; use it only once imports are satisfied.
    /// </summary>
    [Import]
    private VendorGenerator its_vendorGenerator;

    /// <summary>
    /// Second and third subscriptions, disposed along with the first.
    /// </summary>
    private SubscriptionToken its_secondarySubscriptionToken;

    private SubscriptionToken its_tertiarySubscriptionToken;

    /// <summary>
    /// Receives the access points and clients found during the load.
    /// </summary>
    private readonly WiFiAccessPointContainer its_wiFiAccessPointContainer;

    /// <summary>
    /// Cancels the processing stage that follows the load.
    /// </summary>
    private CancellationTokenSource its_processingCancelTokenSource;

    /// <summary>
    /// Guards against disposing twice.
    /// </summary>
    private bool its_disposedFlag;

    /// <summary>Custom progress notifier adapter for displaying progress notifications to the user</summary>
    private partial class ProgressNotifierAdapter : IProgressNotifier, IProgress<float>
    {
      #region Fields

      /// <summary>The subordinate for this progess notifier</summary>
      private readonly ProgressNotifier its_subordinate;

      /// <summary>
      /// New flag to let us know if the progress notifier is done, used to work around the changes
      /// in the parser library.
      /// </summary>
      public bool ItsActiveFlag { get; set; }

      /// <summary>The name of the progress notifier</summary>
      public string ItsName { get; }

      /// <summary>Gets the current priority of the notifier</summary>
      public int ItsPriority { get; }

      /// <summary>The current progress value.  This should be between 0 and 1, inclusive.</summary>
      public float ItsValue { get; }

      #endregion
    }
  }
}
