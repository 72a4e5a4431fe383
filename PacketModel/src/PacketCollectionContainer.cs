#region

using RalnoVan.WiFi.Services;

using ParserLibInterface;

using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

#endregion

namespace PacketModel
{
  /// <summary>A container for the <see cref="PacketCollection"/>s</summary>
  [Export(typeof(PacketCollectionContainer))]
  public class PacketCollectionContainer
  {
    /// <summary>The mask for the Gateway Address</summary>
    private const ulong GatewayAddressMask = 0xffffffffffff;

    /// <summary>The array of ASCII values to be used on the MAC Address</summary>
    private const int MacAndNameArrayLength = 10;

    /// <summary>The null gateway address</summary>
    private const ulong NullGatewayAddress = 0x0;

    /// <summary>Dictionary of key=gateway, value=percentage</summary>
    private Dictionary<ulong, double> its_gatewayAddressPercentageMap;

    /// <summary>Dictionary of key=gateway, value=dataSent</summary>
    private Dictionary<ulong, int> its_gatewayBytesSentCountMap;

    /// <summary>List to hold all of the gateway spoofers</summary>
    /// normally for an AP, it's bssid = gateway. But, we've seen in some data where APs will send out spoof
    /// packets.  This list is MACs that we've determined the only traffic from is spoofed traffic.  Note
    /// that it's not the same as the client - these are bad_ap mac addrs.
    private List<ulong> its_gatewaySpooferList;

    /// <summary>
    /// The tree of packet nodes
    /// </summary>
    private readonly NodeTree its_nodeTree;

    /// <summary>
    /// The packet friendly name lookup
    /// </summary>
    private PacketFriendlyNameLookup its_packetFriendlyNameLookup;

    /// <summary>Service to generate the vendors from a mac</summary>
    private VendorGenerator its_vendorGenerator;

    /// <summary>
    /// Counts bad packet messages whose data was text, kept apart from the bad packet total.
    /// </summary>
    private uint its_wasDataTextInBadPacketMsgCount;
    /// <summary>
    /// Keyed by the BSSID as a 48-bit value in a ulong; see the gateway mask, which keeps only the
    /// low six bytes.
    /// </summary>
    private Dictionary<ulong, string> its_bssidToSsidDictionary;
    /// <summary>
    /// MACs whose deauth traffic is judged spoofed; a separate list from the gateway spoofers.
    /// </summary>
    private List<ulong> its_deAuthSpooferList;
    /// <summary>
    /// The unfiltered collection; the working collections are filtered from it and must be rebuilt
    /// when it changes.
    /// </summary>
    private PacketCollection its_fullPacketCollection;
    /// <summary>
    /// MAC to vendor name cache, so each address is resolved only once.
    /// </summary>
    private Dictionary<ulong, string> its_macToVendorDictionary;
    private PacketCollection its_workingPacketCollection;
    /// <summary>
    /// The working collection narrowed to the current tree depth, a subset of the working
    /// collection.
    /// </summary>
    private PacketCollection its_workingPacketCollectionAtCurrentDepth;

    #region Public Properties

    /// <summary>uint: the number of bad packets.</summary>
    public uint ItsBadPacketCount { get; private set; }

    /// <summary> Dictionary: key=mac addr of the AP, value= the SSID</summary>
    /// <remarks>Primarily used for aggregating packets in the N-wide mode.</remarks>
    public Dictionary<ulong, string> ItsBssidToSsidDictionary { get; private set; }

    /// <summary>List: contains all of the AP's identified as being 'gateway spoofers'.</summary>
    public List<ulong> ItsDeAuthSpooferList { get; private set; }

    /// <summary>PacketCollection: this is the set of packets w/ no filtering (i.e. From the packet engine).</summary>
    public PacketCollection ItsFullPacketCollection { get; private set; }

    /// <summary>dictionary of mac addresses to the vendors</summary>
    public Dictionary<ulong, string> ItsMacToVendorDictionary { get; private set; }

    /// <summary>PacketCollection: the current collection of filtered packets (i.e. the working collection).</summary>
    public PacketCollection ItsWorkingPacketCollection { get; private set; }

    /// <summary>
    /// PacketCollection: the current collection of filtered packets (i.e. the working collection) (at its_workingDepth).
    /// </summary>
    public PacketCollection ItsWorkingPacketCollectionAtCurrentDepth { get; private set; }
    #endregion
  }
}
