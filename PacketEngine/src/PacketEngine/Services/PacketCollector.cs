/*
 * Loads a whole classic pcap file into memory, walks its records, and decodes each frame's 802.11
 * MAC header into a Packet. Beacons and probe responses also yield the access point's SSID, kept
 * per BSSID. CollectFromFileAsync runs this on a worker thread and only then writes packets and
 * BSSIDs to a store. The store is either the one given, or one opened at the database path and
 * closed afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using PacketEngine.Interfaces;

namespace PacketEngine.Services
{
    /// <summary>
    /// Reads the 802.11 frames of a classic pcap file into the packet store.
    /// </summary>
    public class PacketCollector : IPacketCollector
    {
        /// <summary>
        /// These are the standard pcap magic numbers for microsecond and nanosecond timestamps;
        /// either may appear byte-swapped.
        /// </summary>
        private const uint PcapMagic = 0xA1B2C3D4;
        private const uint PcapNanosecondMagic = 0xA1B23C4D;
        private const uint LinkTypeIeee80211 = 105;
        private const uint LinkTypeRadiotap = 127;
        private const int MacHeaderLength = 24;
        private const int ManagementType = 0;
        private const int ControlType = 1;
        private const int ProbeResponseSubtype = 5;
        private const int BeaconSubtype = 8;

        /// <summary>
        /// A beacon or probe response body starts with a timestamp, beacon interval and capability
        /// field; its tagged parameters follow.
        /// </summary>
        private const int FixedParametersLength = 12;
        private const int SsidTag = 0;

        /// <summary>
        /// A store passed in stays open and remains the caller's; only a store opened here is
        /// closed, in the finally block.
        /// </summary>
        public Task CollectFromFileAsync(string capturefilePath, string databasePath, IDatabase database = null)
        {
            return Task.Run(() =>
            {
                var packets = new List<Packet>();
                var bssids = new Dictionary<ulong, Bssid>();
                // Reading finishes before any store is touched, so a file that Read rejects writes
                // nothing and opens no database.
                Read(capturefilePath, packets, bssids);

                IDatabase target = database ?? new Database(databasePath);
                try
                {
                    target.InsertPackets(packets);
                    target.InsertBssids(bssids.Values);
                }
                finally
                {
                    if (database == null)
                    {
                        target.Close();
                    }
                }
            });
        }

        private static void Read(string path, List<Packet> packets, Dictionary<ulong, Bssid> bssids)
        {
            byte[] file = File.ReadAllBytes(path);
            // The pcap global header is 24 bytes, holding the magic at offset 0 and the link type
            // at offset 20.
            if (file.Length < 24)
            {
                throw new InvalidDataException(path + " is not a pcap file.");
            }

            bool swapped;
            // The magic is read both ways, and the way that matches sets the byte order for every
            // later field. For example, bytes D4 C3 B2 A1 read low-byte-first give A1B2C3D4, so
            // swapped is false.
            uint magic = ReadUInt32(file, 0, false);
            uint swappedMagic = ReadUInt32(file, 0, true);
            if (magic == PcapMagic || magic == PcapNanosecondMagic)
            {
                swapped = false;
            }
            else if (swappedMagic == PcapMagic || swappedMagic == PcapNanosecondMagic)
            {
                swapped = true;
                // magic keeps the matching value so that the timestamp unit can be chosen from it.
                magic = swappedMagic;
            }
            else
            {
                throw new InvalidDataException(path + " is not a pcap file.");
            }

            uint linkType = ReadUInt32(file, 20, swapped);
            if (linkType != LinkTypeIeee80211 && linkType != LinkTypeRadiotap)
            {
                throw new NotSupportedException("Link type " + linkType + " is not 802.11 or radiotap.");
            }

            // Nanosecond fractions are divided by 1000. For example, a fraction of 1,500,000 ns
            // becomes 1,500 µs.
            long fractionsPerMicrosecond = magic == PcapNanosecondMagic ? 1000 : 1;
            int offset = 24;
            // Each record has a 16-byte header: seconds, fraction, captured length and original
            // length. The loop ends when fewer than 16 bytes remain.
            while (offset + 16 <= file.Length)
            {
                uint seconds = ReadUInt32(file, offset, swapped);
                uint fraction = ReadUInt32(file, offset + 4, swapped);
                int capturedLength = (int)ReadUInt32(file, offset + 8, swapped);
                int originalLength = (int)ReadUInt32(file, offset + 12, swapped);
                int frameStart = offset + 16;
                // A captured length above int.MaxValue turns negative in the cast. That, or a
                // record running past the file's end, stops reading, and the packets already read
                // are kept.
                if (capturedLength < 0 || frameStart + capturedLength > file.Length)
                {
                    break;
                }

                // The offset moves to the next record before any continue, so a skipped frame
                // never stalls the loop.
                offset = frameStart + capturedLength;
                int frameEnd = offset;
                if (linkType == LinkTypeRadiotap)
                {
                    if (capturedLength < 4)
                    {
                        continue;
                    }

                    // The radiotap length is a little-endian 16-bit field whatever the pcap byte
                    // order; bytes 12 00 give 18. Subtracting it from the original length leaves
                    // only the 802.11 frame.
                    int radiotapLength = file[frameStart + 2] | (file[frameStart + 3] << 8);
                    frameStart += radiotapLength;
                    originalLength -= radiotapLength;
                }

                // Ten bytes cover frame control, duration and address 1, the least a frame is
                // decoded from.
                if (frameEnd - frameStart < 10)
                {
                    continue;
                }

                // With seconds 10 and fraction 250 µs, the timestamp is 10,000,250. With a first
                // byte of 0x80, the type is (0x80>>2)&3 = 0 and the subtype is 8, which is a
                // beacon.
                var packet = new Packet
                {
                    Timestamp = seconds * 1000000L + fraction / fractionsPerMicrosecond,
                    Length = originalLength,
                    FrameType = (file[frameStart] >> 2) & 0x3,
                    FrameSubtype = (file[frameStart] >> 4) & 0xF,
                    Destination = ReadAddress(file, frameStart + 4, frameEnd)
                };
                // Address 2 reads as 0 in a frame that ends before it, such as a 10-byte frame.
                packet.Source = ReadAddress(file, frameStart + 10, frameEnd);
                // Control frames keep a Bssid of 0.
                if (packet.FrameType != ControlType)
                {
                    packet.Bssid = ReadBssid(file, frameStart, frameEnd);
                }

                packets.Add(packet);

                if (packet.FrameType == ManagementType
                    && (packet.FrameSubtype == BeaconSubtype || packet.FrameSubtype == ProbeResponseSubtype))
                {
                    // Entries are keyed by BSSID, so the last beacon or probe response for an
                    // address sets its SSID. Tagged elements start after the 24-byte header and
                    // the 12 fixed bytes.
                    bssids[packet.Bssid] = new Bssid
                    {
                        Address = packet.Bssid,
                        Ssid = ReadSsid(file, frameStart + MacHeaderLength + FixedParametersLength, frameEnd)
                    };
                }
            }
        }

        /// <summary>
        /// The BSSID is address 3 when neither ToDS nor FromDS is set, address 1 with ToDS alone,
        /// address 2 with FromDS alone; a frame between two distribution systems names none.
        /// </summary>
        private static ulong ReadBssid(byte[] file, int frameStart, int frameEnd)
        {
            // The low two bits of the second frame-control byte are ToDS (bit 0) and FromDS (bit
            // 1). For example, 0x01 selects address 1.
            switch (file[frameStart + 1] & 0x3)
            {
                case 0:
                    return ReadAddress(file, frameStart + 16, frameEnd);
                case 1:
                    return ReadAddress(file, frameStart + 4, frameEnd);
                case 2:
                    return ReadAddress(file, frameStart + 10, frameEnd);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The SSID element's text, or an empty string where the frame holds none.
        /// </summary>
        private static string ReadSsid(byte[] file, int offset, int frameEnd)
        {
            while (offset + 2 <= frameEnd)
            {
                int tag = file[offset];
                int length = file[offset + 1];
                // An element that overruns the frame ends the search, which then returns an empty
                // string.
                if (offset + 2 + length > frameEnd)
                {
                    break;
                }

                if (tag == SsidTag)
                {
                    // The bytes are decoded as UTF-8; a zero-length SSID element gives an empty
                    // string.
                    return Encoding.UTF8.GetString(file, offset + 2, length);
                }

                offset += 2 + length;
            }

            return string.Empty;
        }

        /// <summary>
        /// Six bytes, first byte highest, as a number; 0 where the frame is too short to hold them.
        /// </summary>
        private static ulong ReadAddress(byte[] file, int offset, int frameEnd)
        {
            if (offset + 6 > frameEnd)
            {
                return 0;
            }

            ulong address = 0;
            for (int i = 0; i < 6; i++)
            {
                // Bytes 00 11 22 33 44 55 become 0x001122334455.
                address = (address << 8) | file[offset + i];
            }

            return address;
        }

        private static uint ReadUInt32(byte[] file, int offset, bool bigEndian)
        {
            // bigEndian takes the first byte as the most significant; otherwise the first byte is
            // the least significant.
            return bigEndian
                ? (uint)(file[offset] << 24 | file[offset + 1] << 16 | file[offset + 2] << 8 | file[offset + 3])
                : (uint)(file[offset] | file[offset + 1] << 8 | file[offset + 2] << 16 | file[offset + 3] << 24);
        }
    }
}
