/*
 * Declares native structures and P/Invoke entry points for the AirPcap library, wpcap.dll and
 * kernel32, with no managed method bodies. As the libpcap and AirPcap APIs define them, a device
 * opened with pcap_open or pcap_open_live yields an AirPcap handle through pcap_get_airpcap_handle
 * for channel and link settings. Packets then come from pcap_next_ex, and pcap_dump_open with
 * pcap_dump writes them to a file.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RalnoVan.Capture;

public sealed class AirpcapHandler
{
    /// <summary>
    /// Two one-byte fields in declaration order, so Marshal.PtrToStructure over a frame buffer
    /// fills them from its first two bytes.
    /// </summary>
    public struct HEADER
    {
        public byte FrameTypeSubType;
        public byte FrameFlags;
    }

    /// <summary>
    /// Node of the list from AirpcapGetDeviceList: follow Next until IntPtr.Zero; PtrToStructure
    /// copies Name and Description into managed strings, so AirpcapFreeDeviceList may run after the
    /// walk.
    /// </summary>
    internal struct AIR_PCAP_DEVICE
    {
        public IntPtr Next;

        [MarshalAs(UnmanagedType.LPStr)]
        public string Name;

        [MarshalAs(UnmanagedType.LPStr)]
        public string Description;
    }

    /// <summary>
    /// Marshaled in field order without padding: four bytes Frequency, one ExtChannel, three inline
    /// Reserved bytes, eight bytes in all.
    /// </summary>
    internal struct AirpcapChannelInfo
    {
        public uint Frequency;
        public sbyte ExtChannel;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved;
    }

    /// <summary>
    /// ExtChannel first makes alignment put Frequency at offset 4 and Reserved at 8, so the
    /// marshaled size is 12 bytes, not 8.
    /// </summary>
    internal struct AirpcapChannelInfoReversed
    {
        public sbyte ExtChannel;
        public uint Frequency;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved;
    }

    /// <summary>
    /// Mirrors a pcap_if_t node from pcap_findalldevs; walk Next to IntPtr.Zero, then release the
    /// whole list with pcap_freealldevs.
    /// </summary>
    internal struct PCAP_IF
    {
        public IntPtr Next;

        [MarshalAs(UnmanagedType.LPStr)]
        public string Name;

        [MarshalAs(UnmanagedType.LPStr)]
        public string Description;

        public IntPtr Addresses;
        public uint Flags;
    }

    /// <summary>
    /// FreeLibrary takes and LoadLibrary returns the module handle as int, which only fits a 32-bit process.
    /// </summary>
    [DllImport("kernel32")]
    public static extern bool FreeLibrary(int hLibModule);

    /// <summary>
    /// Returns zero on failure.
    /// </summary>
    [DllImport("kernel32", CharSet = CharSet.Auto)]
    public static extern int LoadLibrary(string lpLibFileName);

    //*** PINVOKE METHODS ***/
    [DllImport("airpcap.dll")]
    internal static extern void AirpcapClose(IntPtr p);

    [DllImport("airpcap.dll")]
    internal static extern void AirpcapConvertFrequencyToChannel(uint frequency, ref uint band, ref uint country);

    [DllImport("airpcap.dll")]
    internal static extern void AirpcapConvertChannelToFrequency(uint channel, ref uint frequency);

    [DllImport("airpcap.dll")]
    internal static extern void AirpcapFreeDeviceList(IntPtr p);

    [DllImport("airpcap.dll")]
    internal static extern bool AirpcapGetDeviceList(ref IntPtr p, StringBuilder errBuf);

    /// <summary>
    /// The event handle it writes can be passed to WaitForSingleObject below to wait for packets.
    /// </summary>
    [DllImport("airpcap.dll", CharSet = CharSet.Ansi)]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool AirpcapGetReadEvent(IntPtr p, ref IntPtr evHandle);

    /// <summary>
    /// Returns IntPtr.Zero on failure with the reason in errbuf; a non-zero handle is released with
    /// AirpcapClose.
    /// </summary>
    [DllImport("airpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern IntPtr AirpcapOpen(string device, StringBuilder errbuf);

    [DllImport("airpcap.dll")]
    internal static extern void AirpcapSetDeviceChannel(IntPtr AirpcapHandle, int channel);

    [DllImport("airpcap.dll")]
    internal static extern void AirpcapSetDeviceChannelEx(IntPtr AirpcapHandle, AirpcapChannelInfo channelInfo);

    [DllImport("airpcap.dll")]
    internal static extern bool AirpcapGetDeviceChannelEx(IntPtr AirpcapHandle, ref IntPtr pChannelInfo);

    [DllImport("airpcap.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool AirpcapSetFcsPresence(IntPtr p, [MarshalAs(UnmanagedType.Bool)] bool FcsPresence);

    [DllImport("airpcap.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool AirpcapSetLinkType(IntPtr p, int LinkType);

    [DllImport("airpcap.dll")]
    [return: MarshalAs(UnmanagedType.Bool)]
    internal static extern bool AirpcapStoreCurConfigAsAdapterDefault(IntPtr p);

    [DllImport("wpcap.dll")]
    internal static extern void pcap_close(IntPtr p);

    /// <summary>
    /// Per libpcap the first argument is the dumper from pcap_dump_open, then the header and data
    /// pointers from pcap_next_ex.
    /// </summary>
    [DllImport("wpcap.dll")]
    internal static extern void pcap_dump(IntPtr p, IntPtr dump, IntPtr pkt);

    [DllImport("wpcap.dll")]
    internal static extern void pcap_dump_close(IntPtr p);

    [DllImport("wpcap.dll")]
    internal static extern int pcap_dump_flush(IntPtr p);

    /// <summary>
    /// Needs an open handle, live or from pcap_open_dead; returns IntPtr.Zero on failure, and
    /// pcap_dump_close ends the file.
    /// </summary>
    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern IntPtr pcap_dump_open(IntPtr p, string fname);

    /// <summary>
    /// Returns 0 on success and -1 on error, with text in errBuf, which needs room for
    /// PCAP_ERRBUF_SIZE (256) characters.
    /// </summary>
    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    private static extern int pcap_findalldevs(ref IntPtr p, StringBuilder errBuf);

    [DllImport("wpcap.dll")]
    internal static extern void pcap_freealldevs(IntPtr p);

    [DllImport("wpcap.dll")]
    internal static extern IntPtr pcap_get_airpcap_handle(IntPtr p);

    /// <summary>
    /// Returns the library's own constant text; read it with Marshal.PtrToStringAnsi and never free it.
    /// </summary>
    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern IntPtr pcap_lib_version();

    /// <summary>
    /// Returns 1 with both pointers set, 0 on read timeout, -1 on error and -2 at savefile end;
    /// pointers last only until the next call.
    /// </summary>
    [DllImport("wpcap.dll")]
    internal static extern int pcap_next_ex(IntPtr p, ref IntPtr pkt_header, ref IntPtr pkt_data);

    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern IntPtr pcap_open(string source, int snaplen, short flags, short timeout, IntPtr auth,
        StringBuilder errbuf);

    /// <summary>
    /// Creates a handle with no device behind it, enough for pcap_dump_open when only writing a
    /// file.
    /// </summary>
    [DllImport("wpcap.dll")]
    internal static extern IntPtr pcap_open_dead(int linktype, int snaplen);

    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern IntPtr pcap_open_live(string source, int snaplen, short flags, short timeout,
        StringBuilder errbuf);

    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern void pcap_perror(IntPtr p, StringBuilder text);

    [DllImport("wpcap.dll", CharSet = CharSet.Ansi)]
    internal static extern int pcap_set_datalink(IntPtr p, int dlt);

    /// <summary>
    /// Returns 0 when signalled, 0x102 on timeout and 0xFFFFFFFF on failure; SetLastError lets
    /// Marshal.GetLastWin32Error read the cause.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);
}
