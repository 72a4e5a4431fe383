/*
 * MEF-exported writer that holds pcap header constants and imports the packet collection and both
 * filter view models.
 */
namespace Filters.Services
{
    using PacketModel;
    using System;
    using System.ComponentModel.Composition;
    using ViewModels;

    [Export]
    internal class PcapFileWriter
    {
        /// <summary>
        /// With VersionMinor this gives pcap format version 2.4.
        /// </summary>
        private const int VersionMajor = 2;

        private const int ExportThreshold = 15;

        private const int VersionMinor = 4;

        /// <summary>
        /// Pcap snapshot length, in bytes per packet.
        /// </summary>
        private const int SnapLength = 65536;

        private static readonly DateTime Epoch;

        /// <summary>
        /// MEF fills the [Import] fields after construction, so they are still null inside the
        /// constructor.
        /// </summary>
        [Import]
        private PacketCollectionContainer _packetCollectionContainer;

        [Import]
        private SubframeFilterViewModel _subframeFilterViewModel;

        [Import]
        private PrimaryFiltersViewModel _primaryFiltersViewModel;
    }
}
