/*
 * Holds the figures for one arc: packet count, bytes, time, minimum and aggregate data rates,
 * retry rate, the channel or channels, and the counts of children and grandchildren below the arc.
 * Each property is a direct get and set over its field with no validation. A new instance
 * therefore has zero counts, a false flag and a null channel list until it is filled in. Arc reads
 * the child and grandchild counts to work out its client count and its distance to a leaf.
 */
using System.Collections.Generic;
using PacketModel;

namespace SharedVisualizationModule
{
    public class ArcData
    {
        #region Fields

        /// <summary>
        /// Null until assigned, so readers must check it before enumerating.
        /// </summary>
        private List<float> channels;
        private double packetCount;
        private double bytes;
        private uint channel;
        private int childrenCount;
        private int grandChildrenCount;
        private bool hasParentFlag;
        private double time;
        private float retryRate;
        private double minimumDataRate;
        private double aggregateDataRate;

        #endregion Fields

        #region Properties

#pragma warning disable

        public double ItsAggregateDataRate
        {
            get { return aggregateDataRate; }
            set { aggregateDataRate = value; }
        }

        public double ItsBytes
        {
            get { return bytes; }
            set { bytes = value; }
        }

        public uint ItsChannel
        {
            get { return channel; }
            set { channel = value; }
        }

        public List<float> ItsChannels
        {
            get { return channels; }
            set { channels = value; }
        }

        /// <summary>
        /// Read by Arc.ItsClientCount. A value of 0 together with 0 grandchildren makes the arc a
        /// leaf, at distance 0.
        /// </summary>
        public int ItsChildrenCount
        {
            get { return childrenCount; }
            set { childrenCount = value; }
        }

        /// <summary>
        /// Any value above 0 makes Arc report a leaf distance of 2, whatever the child count.
        /// </summary>
        public int ItsGrandChildrenCount
        {
            get { return grandChildrenCount; }
            set { grandChildrenCount = value; }
        }

        public bool ItsHasParentFlag
        {
            get { return hasParentFlag; }
            set { hasParentFlag = value; }
        }

        public double ItsMinimumDataRate
        {
            get { return minimumDataRate; }
            set { minimumDataRate = value; }
        }

        public double ItsPacketCount
        {
            get { return packetCount; }
            set { packetCount = value; }
        }

        public float ItsRetryRate
        {
            get { return retryRate; }
            set { retryRate = value; }
        }

        public double ItsTime
        {
            get { return time; }
            set { time = value; }
        }

#pragma warning restore

        #endregion Properties
    }
}
