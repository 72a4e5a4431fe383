using SQLite;

namespace PacketEngine
{
    /// <summary>
    /// One 802.11 frame read from a capture file.
    /// </summary>
    public class Packet
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        /// <summary>
        /// Capture time, in microseconds since 1970-01-01 UTC.
        /// </summary>
        public long Timestamp { get; set; }

        /// <summary>
        /// Length of the frame on the air, in bytes.
        /// </summary>
        public int Length { get; set; }

        public int FrameType { get; set; }

        public int FrameSubtype { get; set; }

        /// <summary>
        /// Receiver address (address 1), as a 48-bit number.
        /// </summary>
        [Indexed]
        public ulong Destination { get; set; }

        /// <summary>
        /// Transmitter address (address 2), or 0 for frames that carry none.
        /// </summary>
        [Indexed]
        public ulong Source { get; set; }

        /// <summary>
        /// BSSID found through the ToDS/FromDS bits, or 0 where the frame names none.
        /// </summary>
        public ulong Bssid { get; set; }
    }

    /// <summary>
    /// A packet with its place in capture order, counted from 0.
    /// </summary>
    public class OutPacket : Packet
    {
        public int PacketIndex { get; set; }
    }

    /// <summary>
    /// An access point announced by a beacon or probe response, with the SSID it gave.
    /// </summary>
    public class Bssid
    {
        [PrimaryKey]
        public ulong Address { get; set; }

        public string Ssid { get; set; }
    }
}
