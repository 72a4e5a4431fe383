namespace RalnoVan.Capture;

/// <summary>
/// One AirPcap adapter found on the machine.
/// </summary>
public class AirpcapDevice
{
}

/// <summary>
/// A short message about a capture, to be shared.
/// </summary>
public class Tweetlet
{
}
