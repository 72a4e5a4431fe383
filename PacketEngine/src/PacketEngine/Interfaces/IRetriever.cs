using System;
using System.Collections.Generic;

namespace PacketEngine.Interfaces
{
    /// <summary>
    /// Represents a class that can retrieve packets from the SQLite database.
    /// </summary>
    public interface IRetriever : IDisposable
    {
        /// <summary>
        /// Gets the identifiers of all known BSSIDs.
        /// </summary>
        List<ulong> GetKnownBssids();

        /// <summary>
        /// Gets all stored <see cref="Bssid"/> entities.
        /// </summary>
        List<Bssid> GetBssidCollection();

        /// <summary>
        /// Gets all stored <see cref="Packet"/> entities.
        /// </summary>
        List<Packet> GetAllPackets();

        /// <summary>
        /// Gets all stored packets as indexed <see cref="OutPacket"/> entities.
        /// </summary>
        List<OutPacket> GetAllPacketsIndexed();

        /// <summary>
        /// Gets the packets sent to the given (or all known) BSSIDs.
        /// </summary>
        /// <param name="bssids">Optional collection of BSSIDs.</param>
        List<Packet> GetTrafficToKnownBssids(List<ulong> bssids = null);

        /// <summary>
        /// Gets the packets sent from the given (or all known) BSSIDs.
        /// </summary>
        /// <param name="bssids">Optional collection of BSSIDs.</param>
        List<Packet> GetTrafficFromKnownBssids(List<ulong> bssids = null);

        /// <summary>
        /// Gets the packets that could not be resolved to a known BSSID.
        /// </summary>
        /// <param name="ids">Collection of identifiers.</param>
        List<Packet> GetTrafficUnresolved(List<int> ids);
    }
}
