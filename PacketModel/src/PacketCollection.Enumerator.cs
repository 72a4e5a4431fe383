/*
 * Lets a PacketCollection be walked with foreach or LINQ by handing out ItsPackets' enumerator;
 * the non-generic form calls the generic one.
 */
using ParserLibInterface;

using System.Collections;
using System.Collections.Generic;

namespace PacketModel
{
  public partial class PacketCollection
  {
    /// <summary>Enumerates the packets in order.</summary>
    public IEnumerator<IPacketDescriptor> GetEnumerator()
    {
      return ItsPackets.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
