using System.Threading;

namespace PacketModel
{
  public partial class PacketParser
  {
    /// <summary>Readies the cancellation of the next load.</summary>
    public void OnImportsSatisfied()
    {
      its_loadCancelTokenSource = new CancellationTokenSource();
    }

    /// <summary>Cancels any load or processing and ends the subscriptions, once.</summary>
    public void Dispose()
    {
      if (its_disposedFlag)
      {
        return;
      }

      its_loadCancelTokenSource?.Cancel();
      its_processingCancelTokenSource?.Cancel();
      its_subscriptionToken?.Dispose();
      its_secondarySubscriptionToken?.Dispose();
      its_tertiarySubscriptionToken?.Dispose();
      its_disposedFlag = true;
    }

    private partial class ProgressNotifierAdapter
    {
      /// <summary>Hands the progress on to the subordinate notifier.</summary>
      public void Report(float value)
      {
        its_subordinate.Report(value);
      }
    }
  }
}
