using PacketModel;

using ParserLibInterface;

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;

namespace PacketModel.Services
{
  /// <summary>
  /// Service that generates the packet time buckets.  This is run every time that the full packet collection is updated.
  /// </summary>
  [Export]
  public sealed partial class PacketBucketsGenerator : IDisposable
  {
    /// <summary>The number of milliseconds to bucket into.</summary>
    private const uint NumMillisBuckets = 500;

    /// <summary>DateTime: The starting time of the data set.</summary>
    private DateTime its_dataStartTimeLocal;

    /// <summary>DateTime: the ending time of the dataset.</summary>
    private DateTime its_dataEndTime;

    /// <summary>Double: The total number of ticks we have.</summary>
    private double its_ticks;

    /// <summary>Long: The number of ticks per bucket.</summary>
    private long its_ticksPerBucket;

    /// <summary>Reference to the packet collection container</summary>
    private readonly PacketCollectionContainer its_packetCollectionContainer;

    /// <summary>The range between the start and end value (this is the time we want to display).</summary>
    private Range its_selectedRange;

    /// <summary>Reference to the list of packets.</summary>
    private List<IPacketDescriptor> its_packetList;

    /// <summary>The cancel token for the packet buckets generator to set for if we cancel in the middle.</summary>
    private CancellationTokenSource its_cancelToken;

    /// <summary>Reference to when we started generating the buckets (for metrics).</summary>
    private DateTime its_packetBucketsStartTime;

    /// <summary>
    /// Backing delegate for the buckets available event, raised once buckets are regenerated.
    /// </summary>
    private EventHandler its_packetBucketsAvailableHandler;
    /// <summary>
    /// Start and end of the dataset; their span divided by ticks per bucket gives the bucket count,
    /// for example 60 s over 500 ms is 120.
    /// </summary>
    private DateTime its_endTime;
    private DateTime its_startTime;
    /// <summary>
    /// Buckets covering the whole dataset; the filtered list holds only those inside the selected
    /// range.
    /// </summary>
    private IList<PacketTimeBucket> its_allBuckets;
    private IList<PacketTimeBucket> its_filteredBuckets;
    /// <summary>
    /// Per chart type maximum over the buckets, used to scale the bar graph; the minimum is kept
    /// beside it.
    /// </summary>
    private IDictionary<TreepieTypeEnum, double> its_packetBucketsMaxDict;
    private IDictionary<TreepieTypeEnum, double> its_packetBucketsMinDict;

    /// <summary>The event for packet event notifications</summary>
    public event EventHandler PacketBucketsAvailableEvent;

    /// <summary>DateTime: the ending time of the dataset.</summary>
    public DateTime ItsDataEndTime { get; private set; }

    /// <summary>DateTime: the starting time of the dataset.</summary>
    public DateTime ItsDataStartTime { get; private set; }

    /// <summary>All of the packet time buckets.</summary>
    public IList<PacketTimeBucket> ItsAllBuckets { get; private set; }

    /// <summary>The packet time buckets within the selected range.</summary>
    public IList<PacketTimeBucket> ItsFilteredBuckets { get; private set; }

    /// <summary>The max value (used to aid in drawing the bar graph)</summary>
    public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMaxDict { get; private set; }

    /// <summary>The min value (for now it's 0.0)</summary>
    public IDictionary<TreepieTypeEnum, double> ItsPacketBucketsMinDict { get; private set; }

    /// <summary>The selected range of time to display.</summary>
    public Range ItsSelectedRange { get; set; }
  }
}
