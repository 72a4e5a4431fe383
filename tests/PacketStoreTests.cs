/*
 * Runs PacketCollector on small pcap files written byte by byte into a temporary folder, then
 * reads the resulting database back through Retriever. The helpers build 802.11 frames and wrap
 * them in pcap records in either byte order. The tests cover known and unknown traffic, a radiotap
 * header, a BSSID update and a file that is not a pcap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using PacketEngine;
using PacketEngine.Services;
using Xunit;

namespace Tests
{
    public class PacketStoreTests : IDisposable
    {
        private const ulong AccessPoint = 0x020000000001;
        private const ulong Station = 0x020000000002;
        private const ulong UnknownStation = 0x020000000003;
        private const ulong Broadcast = 0xFFFFFFFFFFFF;

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder, and
        /// Dispose deletes it with all its files.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("packet-store-").FullName;

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public async Task CollectedCaptureIsReadBackThroughTheRetriever()
        {
            // Four frames: a beacon from the access point, a frame to it with ToDS, a frame from
            // it with FromDS, and a probe request from an unknown station to broadcast.
            string capture = WritePcap("lab.pcap", false, 105, new[]
            {
                Beacon(AccessPoint, "Lab"),
                Frame(2, 0, 0x01, AccessPoint, Station, AccessPoint),
                Frame(2, 0, 0x02, Station, AccessPoint, AccessPoint),
                Frame(0, 4, 0x00, Broadcast, UnknownStation, Broadcast)
            });
            string databasePath = Path.Combine(folder, "lab.db");

            await new PacketCollector().CollectFromFileAsync(capture, databasePath);

            using (var retriever = new Retriever(new Database(databasePath)))
            {
                Assert.Equal(new[] { AccessPoint }, retriever.GetKnownBssids());
                Assert.Equal("Lab", retriever.GetBssidCollection().Single().Ssid);

                List<Packet> all = retriever.GetAllPackets();
                Assert.Equal(new ulong[] { AccessPoint, AccessPoint, AccessPoint, Broadcast }, all.Select(p => p.Bssid));
                Assert.Equal(new[] { 8, 0, 0, 4 }, all.Select(p => p.FrameSubtype));

                List<Packet> to = retriever.GetTrafficToKnownBssids();
                List<Packet> from = retriever.GetTrafficFromKnownBssids();
                // Only the ToDS frame has the access point as its destination; the beacon and the
                // FromDS frame have it as their source.
                Assert.Equal(new[] { all[1].Id }, to.Select(p => p.Id));
                Assert.Equal(new[] { all[0].Id, all[2].Id }, from.Select(p => p.Id));
                // A list passed in replaces the known BSSIDs, so an address with no traffic
                // matches nothing.
                Assert.Empty(retriever.GetTrafficToKnownBssids(new List<ulong> { Station + 100 }));

                // Excluding the three resolved ids leaves only the probe request.
                List<Packet> unresolved = retriever.GetTrafficUnresolved(to.Concat(from).Select(p => p.Id).ToList());
                Assert.Equal(UnknownStation, unresolved.Single().Source);

                Assert.Equal(new[] { 0, 1, 2, 3 }, retriever.GetAllPacketsIndexed().Select(p => p.PacketIndex));
            }
        }

        [Fact]
        public async Task BigEndianRadiotapCaptureSkipsTheRadiotapHeader()
        {
            // An eight-byte radiotap header goes before the beacon, and the pcap file itself is
            // big-endian.
            byte[] radiotap = { 0, 0, 8, 0, 0, 0, 0, 0 };
            string capture = WritePcap("radiotap.pcap", true, 127, new[] { radiotap.Concat(Beacon(AccessPoint, "Big")).ToArray() });
            var database = new Database(Path.Combine(folder, "radiotap.db"));

            // No database path is given here; the collector works on the Database passed in.
            await new PacketCollector().CollectFromFileAsync(capture, null, database);

            Bssid bssid = new Retriever(database).GetBssidCollection().Single();
            Assert.Equal(AccessPoint, bssid.Address);
            Assert.Equal("Big", bssid.Ssid);
            database.Close();
        }

        [Fact]
        public void InsertBssidsUpdatesARowThatIsThere()
        {
            var database = new Database(Path.Combine(folder, "upsert.db"));

            database.InsertBssids(new[] { new Bssid { Address = AccessPoint, Ssid = "Old" } });
            // Writing the same address again reports one row and replaces the SSID.
            int count = database.InsertBssids(new[] { new Bssid { Address = AccessPoint, Ssid = "New" } });

            Assert.Equal(1, count);
            Assert.Equal("New", new Retriever(database).GetBssidCollection().Single().Ssid);
            database.Close();
        }

        [Fact]
        public async Task AFileThatIsNotAPcapThrows()
        {
            string path = Path.Combine(folder, "notes.pcap");
            File.WriteAllText(path, "these are not packets, only some notes");

            await Assert.ThrowsAsync<InvalidDataException>(
                () => new PacketCollector().CollectFromFileAsync(path, Path.Combine(folder, "notes.db")));
        }

        private static byte[] Beacon(ulong bssid, string ssid)
        {
            byte[] ssidBytes = Encoding.UTF8.GetBytes(ssid);
            // List(IEnumerable) first copies twelve zero bytes for the fixed beacon fields, then
            // the initializer adds element id 0 and the SSID length. For "Lab" that gives 12
            // zeros, 0, 3 and then the three letters.
            var body = new List<byte>(new byte[12]) { 0, (byte)ssidBytes.Length };
            body.AddRange(ssidBytes);
            return Frame(0, 8, 0x00, Broadcast, bssid, bssid).Concat(body).ToArray();
        }

        /// <summary>
        /// A 24-byte 802.11 header with the three addresses.
        /// </summary>
        private static byte[] Frame(int type, int subtype, byte flags, ulong address1, ulong address2, ulong address3)
        {
            // The first byte holds the type in bits 2-3 and the subtype in bits 4-7, so a beacon
            // (0, 8) gives 0x80. The flags are the second byte, followed by two zero duration
            // bytes.
            var frame = new List<byte> { (byte)((type << 2) | (subtype << 4)), flags, 0, 0 };
            foreach (ulong address in new[] { address1, address2, address3 })
            {
                // Each address is written as its low six bytes, high byte first, so 0x020000000001
                // becomes 02 00 00 00 00 01.
                for (int shift = 40; shift >= 0; shift -= 8)
                {
                    frame.Add((byte)(address >> shift));
                }
            }

            // Two zero sequence-control bytes make the header 4 + 18 + 2 = 24 bytes.
            frame.AddRange(new byte[2]);
            return frame.ToArray();
        }

        private string WritePcap(string name, bool bigEndian, uint linkType, IEnumerable<byte[]> frames)
        {
            var file = new List<byte>();
            void Add(uint value, int size)
            {
                // On a little-endian host, GetBytes puts the low byte first, so Take keeps the low
                // size bytes and Reverse turns them big-endian.
                byte[] bytes = BitConverter.GetBytes(value).Take(size).ToArray();
                file.AddRange(bigEndian ? bytes.Reverse() : bytes);
            }

            // The pcap global header: magic number, version 2.4, time zone and accuracy 0,
            // snapshot length 65535, and the link type.
            Add(0xA1B2C3D4, 4);
            Add(2, 2);
            Add(4, 2);
            Add(0, 4);
            Add(0, 4);
            Add(65535, 4);
            Add(linkType, 4);
            uint second = 1700000000;
            foreach (byte[] frame in frames)
            {
                // Each record header holds the seconds (one apart per frame), zero microseconds,
                // and the frame length as both the captured and the original length.
                Add(second++, 4);
                Add(0, 4);
                Add((uint)frame.Length, 4);
                Add((uint)frame.Length, 4);
                file.AddRange(frame);
            }

            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }
    }
}
