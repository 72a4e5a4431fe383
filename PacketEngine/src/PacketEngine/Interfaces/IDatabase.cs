using System;
using System.Collections.Generic;

namespace PacketEngine.Interfaces
{
    /// <summary>
    /// Abstracts storage so a test instance can be passed instead of a file database.
    /// </summary>
    public interface IDatabase
    {
        /// <summary>
        /// Inserts a collection of <see cref="Packet"/> in the database.
        /// </summary>
        /// <returns>Number of inserted records.</returns>
        /// <param name="packets">Collection of <see cref="Packet"/> entities.</param>
        /// <remarks>
        /// Inserts are done inside a transaction.
        /// Requires an active, connected instance of the database.
        /// </remarks>
        int InsertPackets (IEnumerable<Packet> packets);

        /// <summary>
        /// Inserts a collection of <see cref="Bssid"/> in the database.
        /// Unlike <see cref="InsertPackets"/>, this method does an UPSERT.
        /// </summary>
        /// <returns>Number of inserted or updated records.</returns>
        /// <param name="bssids">Collection of Bssid entities.</param>
        /// <remarks>
        /// Inserts are done inside a transaction.
        /// Requires an active, connected instance of the database.
        /// </remarks>
        int InsertBssids (IEnumerable<Bssid> bssids);

        /// <summary>
        /// Builds and executes an SQL query with the given parameters.
        /// </summary>
        /// <typeparam name="T">Type of the source data. Must be the same proper type with the return type.</typeparam>
        /// <param name="query">Query.</param>
        /// <param name="parameters">Parameters.</param>
        List<T> SelectQuery<T>(string query, object[] parameters) where T : new();

        /// <summary>
        /// Ends the connection; inserts require a connected instance, so they must not follow this
        /// call.
        /// </summary>
        void Close();
    }
}
