using System.Threading.Tasks;

namespace PacketEngine.Interfaces
{
    /// <summary>
    /// Represents a component that can detect 802.11 packets from a source.
    /// </summary>
    public interface IPacketCollector
    {
        /// <summary>
        /// Collects packets from a capture file in a non-blocking manner.
        /// </summary>
        /// <returns>A task for the async collect operation.</returns>
        /// <param name="capturefilePath">Path to the capture file (.cap/.pcap).</param>
        /// <param name="databasePath">Path to the database file (.db).</param>
        /// <param name="database">Optional IDatabase abstractions. Only used for testing since saving packets to a file database is sluggish even with WAL enabled</param>
        Task CollectFromFileAsync(string capturefilePath, string databasePath, IDatabase database = null);
    }
}
