using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Threading;
using RalnoVan.Capture;

namespace CaptureModule.Services
{
    /// <summary>
    /// A simple class to loosely couple the capture module to the various capture controls.
    /// </summary>
    [Export]
    public class CaptureHandler
    {
        private List<AirpcapDevice> _adapterList;
        private int _adapterIndex;
        private int _channelNumber;
        private bool _captureActiveFlag;
        private int _packetCount;
        private int _managementCount;
        private int _controlCount;
        private int _dataCount;
        private bool _stopRequestedFlag;
        private Queue<byte[]> _packetStream;

        /// <summary>
        /// Readonly, so the lock object cannot be swapped while another thread holds it around the
        /// packet queue.
        /// </summary>
        private readonly object _packetStreamLock;

        /// <summary>
        /// Attempted to put BadFCS detection into the main packet handling loop, 
        /// but the cart mode ended up needing it,
        /// so it got pulled out into the XML processing routine.
        /// </summary>
        private int _badFcsCount = 0;

        /// <summary>
        /// Readonly, so it can be set only in a constructor and stays fixed for the handler's
        /// lifetime.
        /// </summary>
        private readonly bool _initializedFlag;

        private CancellationTokenSource _captureCancellationTokenSource;

        private CancellationTokenSource _processingCancellationTokenSource;

        /// <summary>
        /// Holds the bad-packet text without the surrounding BadFCSsInRaw element.
        /// </summary>
        private string _badPacketsText = ""; //nBadPackets Text value, sans <BadFCSsInRaw>.

        /// <summary>
        /// Only ever raised to the largest bond value seen in ADAPTER_CHANNEL, never lowered.
        /// </summary>
        private int _maxBondValue = 0; //maximum bondValue seen in <ADAPTER_CHANNEL>.

        /// <summary>
        /// Reason for using number lib navigation is that channel does not exist at index 0,
        /// otherwise you could just increment the index.
        /// </summary>
        private int _channelIndex = 0;

        private string _channelSlotName = null;

        /// <summary>
        /// The live list is returned, not a copy, so callers see and can change the handler's
        /// adapter list.
        /// </summary>
        public List<AirpcapDevice> ItsAdapterList => _adapterList;

        public int ItsBadPacketCount { get; set; }

        public int ItsBondingValue { get; set; }

        public bool ItsCaptureActiveFlag => _captureActiveFlag;

        public int ItsCapturedPacketCount { get; set; }

        public string ItsCaptureFileName { get; set; }

        public int ItsControlPacketCount { get; set; }

        public int ItsDataPacketCount { get; set; }

        public int ItsManagementPacketCount { get; set; }

        /// <summary>
        /// The live queue is returned; any reader on another thread has to take _packetStreamLock
        /// around its use.
        /// </summary>
        public Queue<byte[]> ItsPacketStream => _packetStream;

        public int ItsRetryCount { get; set; }

        public int ItsSelectedAdapter { get; set; }

        public int ItsSelectedChannel { get; set; }

        public string ItsFilename { get; set; }
    }
}
