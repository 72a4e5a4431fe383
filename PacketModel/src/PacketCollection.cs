using ParserLibInterface;

using System;
using System.Collections;
using System.Collections.Generic;

namespace PacketModel
{
  /// <summary>A colletion of packets</summary>
  public partial class PacketCollection : IEnumerable<IPacketDescriptor>
  {
    /// <summary>
    /// Backing delegate for the update event; subscribers must remove themselves or they stay
    /// referenced.
    /// </summary>
    private EventHandler its_collectionUpdatedHandler;
    private DateTime its_endTime;
    /// <summary>
    /// The packets in order; the start and end times should bound every packet in this list.
    /// </summary>
    private IList<IPacketDescriptor> its_packets;
    private DateTime its_startTime;

    /// <summary>Event to fire when the packet collection is updated.</summary>
    public event EventHandler CollectionUpdatedEvent;

    /// <summary>The ending time of the packets</summary>
    public DateTime ItsEndTime { get; set; }

    /// <summary>The packets to store in the collection</summary>
    public IList<IPacketDescriptor> ItsPackets { get; internal set; }

    /// <summary>The starting time for the packets</summary>
    public DateTime ItsStartTime { get; set; }
  }
}
