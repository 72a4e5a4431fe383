using System.Collections.Generic;
using PacketEngine.Interfaces;
using SQLite;

namespace PacketEngine.Services
{
    /// <summary>
    /// The packet store: one SQLite file, written ahead in WAL mode.
    /// </summary>
    public class Database : IDatabase
    {
        private readonly SQLiteConnection connection;

        /// <summary>
        /// Opens the database file at the path, creating it and its tables where they are missing.
        /// </summary>
        public Database(string path)
        {
            connection = new SQLiteConnection(path);
            connection.ExecuteScalar<string>("PRAGMA journal_mode=WAL");
            connection.CreateTable<Packet>();
            connection.CreateTable<Bssid>();
        }

        public int InsertPackets(IEnumerable<Packet> packets)
        {
            return connection.InsertAll(packets, true);
        }

        public int InsertBssids(IEnumerable<Bssid> bssids)
        {
            int count = 0;
            connection.RunInTransaction(() =>
            {
                foreach (Bssid bssid in bssids)
                {
                    count += connection.InsertOrReplace(bssid);
                }
            });
            return count;
        }

        public List<T> SelectQuery<T>(string query, object[] parameters) where T : new()
        {
            return connection.Query<T>(query, parameters);
        }

        public void Close()
        {
            connection.Close();
        }
    }
}
