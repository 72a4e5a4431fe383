namespace PacketModel
{
  /// <summary>Time bucket to hold all of the packets within a certain bucketed time</summary>
  public class PacketTimeBucket
  {
    /// <summary>
    /// Summed air time of the packets in this bucket, in ticks.
    /// </summary>
    private long its_aggregateAirTimeTicks;
    /// <summary>
    /// Byte and packet counts are uint; large totals wrap past uint.MaxValue.
    /// </summary>
    private uint its_bytes;
    /// <summary>
    /// With 500 ms buckets, end minus start is 5,000,000 ticks, since one tick is 100 ns.
    /// </summary>
    private long its_endTicks;
    private uint its_packets;
    private long its_startTicks;
    /// <summary>
    /// Bucket time in minutes from the dataset start; 90 seconds in gives 1.5.
    /// </summary>
    private double its_time;

    #region Public Properties

    /// <summary>Long: The aggregate air time of this bucket in ticks.</summary>
    public long ItsAggregateAirTimeTicks { get; set; }

    /// <summary>uint: The number of bytes indicated by this bucket.</summary>
    public uint ItsBytes { get; set; }

    /// <summary>Long: When this bucket ends in ticks, relative to the dataset's start time.</summary>
    public long ItsEndTicks { get; set; }

    /// <summary>UInt: the number of packets for this bucket.</summary>
    public uint ItsPackets { get; set; }

    /// <summary>Long: When this bucket starts in ticks, relative to the dataset's start time.</summary>
    public long ItsStartTicks { get; set; }

    /// <summary>double: The time in minutes of this bucket, from the dataset's starting time.</summary>
    public double ItsTime { get; set; }

    #endregion
  }
}
