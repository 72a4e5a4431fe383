/*
 * MEF-exported class holding the wireshark.exe App Paths key, an event aggregator and the pcap
 * writer.
 */
namespace Filters.Services
{
    using RalnoVan.Infrastructure.Events;
    using System.Windows;

    [System.ComponentModel.Composition.Export]
    internal class WiresharkLauncher
    {
        /// <summary>
        /// Windows stores an executable's full path as the default value of its App Paths key.
        /// </summary>
        private const string WiresharkAppPathKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\wireshark.exe";

        private readonly IEventAggregator _eventAggregator;

        private readonly PcapFileWriter _pcapFileWriter;
    }
}
