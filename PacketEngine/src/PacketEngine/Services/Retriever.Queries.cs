/*
 * Reads packets and BSSIDs back through IDatabase, with every query sorted by Id or Address. The
 * traffic queries pass a whole list as one JSON array text, which SQLite's json_each expands into
 * rows for IN or NOT IN. When no BSSID list is given, the known BSSIDs are read first with a
 * separate query.
 */
using System.Collections.Generic;
using System.Linq;
using PacketEngine.Interfaces;

namespace PacketEngine.Services
{
    /// <summary>
    /// Lists of values are handed to SQLite as one JSON array parameter, so no list is too long.
    /// </summary>
    public partial class Retriever
    {
        static Retriever()
        {
            bssidSelector = bssid => bssid.Address;
        }

        public Retriever(IDatabase database)
        {
            this.database = database;
        }

        public List<ulong> GetKnownBssids()
        {
            // The addresses come out sorted, because GetBssidCollection orders by Address.
            return GetBssidCollection().Select(bssidSelector).ToList();
        }

        public List<Bssid> GetBssidCollection()
        {
            return database.SelectQuery<Bssid>("SELECT * FROM Bssid ORDER BY Address", new object[0]);
        }

        public List<Packet> GetAllPackets()
        {
            return database.SelectQuery<Packet>("SELECT * FROM Packet ORDER BY Id", new object[0]);
        }

        public List<OutPacket> GetAllPacketsIndexed()
        {
            // ROW_NUMBER counts from 1, so subtracting 1 gives zero-based indexes: four packets
            // get 0 to 3 in Id order.
            return database.SelectQuery<OutPacket>(
                "SELECT *, ROW_NUMBER() OVER (ORDER BY Id) - 1 AS PacketIndex FROM Packet ORDER BY Id", new object[0]);
        }

        public List<Packet> GetTrafficToKnownBssids(List<ulong> bssids = null)
        {
            return database.SelectQuery<Packet>(
                "SELECT * FROM Packet WHERE Destination IN (SELECT value FROM json_each(?)) ORDER BY Id",
                new object[] { ToJsonArray(bssids ?? GetKnownBssids()) });
        }

        public List<Packet> GetTrafficFromKnownBssids(List<ulong> bssids = null)
        {
            return database.SelectQuery<Packet>(
                "SELECT * FROM Packet WHERE Source IN (SELECT value FROM json_each(?)) ORDER BY Id",
                new object[] { ToJsonArray(bssids ?? GetKnownBssids()) });
        }

        public List<Packet> GetTrafficUnresolved(List<int> ids)
        {
            // An empty ids list becomes "[]", so NOT IN excludes nothing and every packet is
            // returned.
            return database.SelectQuery<Packet>(
                "SELECT * FROM Packet WHERE Id NOT IN (SELECT value FROM json_each(?)) ORDER BY Id",
                new object[] { ToJsonArray(ids) });
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                database.Close();
            }
        }

        /// <summary>
        /// Each value is written with its ToString, so the values 1 and 2 become [1,2]; an empty
        /// sequence gives [].
        /// </summary>
        private static string ToJsonArray<T>(IEnumerable<T> values)
        {
            return "[" + string.Join(",", values) + "]";
        }
    }
}
