using System;
using System.Collections.Generic;
using System.Windows.Media;

using RalnoVan.Infrastructure.ViewModels;
using RalnoVan.Shared.CoreWiFi;

using ParserLibInterface;

using Infrastructure.Services;

namespace PacketModel
{
    /// <summary>A node is a single unit within the hierarchy of all of the packets that you've captured.</summary>
    public class Node : NotificationObject
    {
        #region Constants

        /// <summary><para>Int: 4</para><para>The maximum depth of any Node in the tree.</para></summary>
        public const int MaxDepth = 4;

        /// <summary>UInt: 1.</summary>
        public const uint BssidGroupDepth = 1;

        /// <summary>UInt: 2.</summary>
        public const uint BssidDepth = 2;
        
        /// <summary>UInt: 3.</summary>
        public const uint ClientsDepth = 3;

        /// <summary>UInt: 0.</summary>
        public const uint RootNodeDepth = 0;
        
        /// <summary>UInt: 4.</summary>
        public const uint SubframeDepth = 4;

        #endregion

        #region Static Fields

        /// <summary>
        /// Static field of node. Node: The root node off of radio node. The "Frodo" of the packets, as
        /// all of the other packet nodes lead up to it.
        /// </summary>
        public static Node Frodo;
        
        /// <summary>
        /// ulong: hopefully needs no explanation. The total number of nodes in the tree.
        /// </summary>
        public static UInt64 NodeCount;

        #endregion

        #region Fields

        /// <summary>
        /// Running total of data rate across the packets gathered under this node; combined with
        /// the rate divisor to yield an average.
        /// </summary>
        private double its_aggregateDataRate;
        /// <summary>
        /// Summed seconds since last response for the subtree; kept apart from the node's own total
        /// so the two can be compared.
        /// </summary>
        private double its_aggregateSecondsSinceLastResponse;
        /// <summary>
        /// Keyed by chart type so each pie view keeps its own value; a missing key means that view
        /// has no value yet.
        /// </summary>
        private readonly Dictionary<TreepieTypeEnum, double> its_aggregateValue;
        private readonly List<float> its_channelsList;
        /// <summary>
        /// Looks up a child by its id so a repeated id reuses the existing child instead of adding
        /// a duplicate.
        /// </summary>
        private readonly Dictionary<object, Node> its_idNodeMap;
        /// <summary>
        /// Backing count of direct children; only valid if kept in step with the subnode list.
        /// </summary>
        private int its_childrenCount;
        private int its_grandChildrenCount;
        /// <summary>
        /// Set when a packet under this node could not be read; the invalid counts below track how
        /// many.
        /// </summary>
        private bool its_hasError;
        /// <summary>
        /// Histogram of data rate to packet count; a rate seen for the first time needs a new key,
        /// not an increment.
        /// </summary>
        private readonly Dictionary<double, double> its_histogramDataRates;
        /// <summary>
        /// Lower aggregate values per chart type; the previous copy is kept so changes between
        /// updates can be animated.
        /// </summary>
        private Dictionary<TreepieTypeEnum, double> its_lowerAggregateValue;
        /// <summary>
        /// Per chart type maximum and minimum, used to scale wedges; they stay meaningful only
        /// while the aggregates they bound are current.
        /// </summary>
        private readonly Dictionary<TreepieTypeEnum, double> its_maximumValue;
        private readonly Dictionary<TreepieTypeEnum, double> its_minimumValue;
        /// <summary>
        /// Count of invalid packet messages already reported, kept separate from the count of
        /// invalid packets.
        /// </summary>
        private int its_invalidPacketMsgCount;
        /// <summary>
        /// Snapshot of the prior lower aggregate, compared against the current one after a rebuild.
        /// </summary>
        private Dictionary<TreepieTypeEnum, double> its_previousLowerAggregateValue;
        private Dictionary<TreepieTypeEnum, double> its_previousMaximumValue;
        private string its_essid;
        private int its_invalidPacketsCount;
        /// <summary>
        /// Shared lookup that turns packet types into display names.
        /// </summary>
        private PacketFriendlyNameLookup its_packetFriendlyNameLookup;
        private IList<WiFiAccessPoint> its_packetWifiAccessPoints;
        private string its_percentageOfParentName;
        /// <summary>
        /// Divides the aggregate rate; with zero the average is undefined, so it must be positive
        /// before dividing.
        /// </summary>
        private double its_rateDivisor;
        private List<Node> its_subnodes;
        /// <summary>
        /// The ui temporary fields hold display state for the current drawing pass and are not part
        /// of the packet data.
        /// </summary>
        private Color its_uiTemporaryColor;
        private uint its_uiTemporaryDepth;
        private int its_uiTemporarySubnodeCount;
        private string its_uiTemporaryUniqueId;
        /// <summary>
        /// Untyped scratch object; the reader must know the type stored here before casting.
        /// </summary>
        private object its_tempObj;
        private float its_totalRetryRate;
        private double its_totalSecondsSinceLastResponse;
        /// <summary>
        /// Set only for subframe nodes, the deepest level, which is where a single packet is
        /// stored.
        /// </summary>
        private IPacketDescriptor its_packetModelData;
        /// <summary>
        /// Null only for the root; walking up from any node reaches the root through this link.
        /// </summary>
        private Node its_parent;
        /// <summary>
        /// Leaf nodes sit at the subframe depth and have no children.
        /// </summary>
        private bool its_leafFlag;
        private string its_tempId;

        #endregion

        #region Public Properties

        /// <summary>string: The network's ESSID or SSID.</summary>
        public string ItsEssid { get; }

        /// <summary>Double: The aggregate data rate of the ESSID.</summary>
        public double ItsAggregateDataRate { get; private set; }

        /// <summary>Dictionary: all of the values (packet percentages) associated w/ this node.</summary>
        public Dictionary<TreepieTypeEnum, double> ItsAggregateValue { get; }

        /// <summary>A list of all of the channels for this node</summary>
        public List<float> ItsChannelsList { get; }

        /// <summary>List: The children of this node.</summary>
        public List<Node> ItsChildren { get; private set; }

        /// <summary>The AP alias; only set for the nodes at the BSSID level.</summary>
        public string ItsApAlias { get; set; }

        /// <summary>Int: The number of children for this node.</summary>
        public int ItsChildrenCount { get; }

        /// <summary>Color: The color of the packets in this node.</summary>
        public Color ItsColor { get; set; }

        /// <summary>UInt: The depth of the node in the tree.</summary>
        public uint ItsDepth { get; private set; }

        /// <summary>Int: A detail used to keep track of how close a node is to actually being precious.w</summary>
        public int ItsDepthFromPrecious { get; set; }

        /// <summary>The unique ID of the ESSID in the radio node (just in case there are duplicates).</summary>
        public string ItsEssidUniqueName { get; private set; }

        /// <summary>Int: The number of grandchildren for this node.</summary>
        public int ItsGrandChildrenCount { get; private set; }

        /// <summary>Int: the number of great-grandchildren for this node.</summary>
        public int ItsGreatGrandChildrenCount { get; private set; }

        /// <summary>Bool: used to track if this node has the torch.</summary>
        public bool ItsHasTheTorchFlag { get; set; }

        /// <summary>Dictionary: keep track of how many packets were received at certain data rates.</summary>
        public Dictionary<double, double> ItsHistogramDataRates { get; }

        /// <summary>the Id of the node.</summary>
        public object ItsId { get; set; }

        /// <summary>Float: Percentage of packets in this node that were invalid. 0 = 0%. 100 = 100%.</summary>
        public float ItsInvalidPacketsPercentage { get; set; }

        /// <summary>Bool: is this node a leaf node?</summary>
        public bool ItsLeafNodeFlag { get; }

        /// <summary>String: simple getter for the simplified version of the AP's Mac address.</summary>
        public string ItsMacAddress { get; }

        /// <summary>The Value of the Packet Mac Address as a long</summary>
        public ulong ItsMacAddressLongValue { get; }

        /// <summary>The lowest data rate received from the ESSID.</summary>
        public double ItsMinimumDataRate { get; set; }

        /// <summary>The name of the node; for the ESSID/BSSID levels, this is the ESSID.</summary>
        public string ItsName { get; set; }

        /// <summary>Descriptor: This is the original packet model (for the packets in subframe nodes).</summary>
        public IPacketDescriptor ItsPacketModelData { get; private set; }

        /// <summary>Node: The parent of this node.</summary>
        public Node ItsParent { get; private set; }

        /// <summary>Dictionary: this node's percentage of its parent node (for every TreepieTypeEnum).</summary>
        public Dictionary<TreepieTypeEnum, double> ItsPercentageOfParent { get; set; }

        /// <summary>Dict: aggregate value of the node.</summary>
        Dictionary<TreepieTypeEnum, double> ItsPreviousAggregateValue { get; }

        /// <summary>Float: the average Retry rate for this node.</summary>
        public float ItsRetryRate { get; }

        /// <summary>The SSID of the SSID group (at the ESSID level).</summary>
        public string ItsSsid { get; }

        /// <summary>Dictionary: when we're displaying this node w/ a wedge, this is the start angle.</summary>
        public Dictionary<TreepieTypeEnum, double> ItsStartAngle { get; set; }

        /// <summary>The Subframe Type</summary>
        public IEEE80211FrameSupertypeEnumeration ItsSubframeType { get; }

        /// <summary>Bool: when the torch gets passed up/down the hierarchy, this is indicates if the torch changed.</summary>
        public bool ItsTorchBearerChangedFlag { get; set; }

        /// <summary>String: set of parent IDs so that we keep the children unique.</summary>
        public string ItsUniqueId { get; private set; }

        /// <summary>String: The manufacturer for the network card.</summary>
        public string ItsVendorName { get; }

        /// <summary>
        /// Dictionary: for animation. The arc of the wedge to display a certain percentage (defaults to 360 for 100%).
        /// </summary>
        public Dictionary<TreepieTypeEnum, double> ItsWedgeAngle { get; set; }

        #endregion
    }
}
