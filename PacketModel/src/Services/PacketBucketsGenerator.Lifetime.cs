namespace PacketModel.Services
{
  public sealed partial class PacketBucketsGenerator
  {
    /// <summary>Cancels a bucket generation that is still running.</summary>
    public void Dispose()
    {
      its_cancelToken?.Cancel();
      its_cancelToken?.Dispose();
    }
  }
}
