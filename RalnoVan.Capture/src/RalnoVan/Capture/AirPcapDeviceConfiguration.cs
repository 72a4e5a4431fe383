/*
 * Holds one adapter's index, configured channel and channel bonding choice.
 */
namespace RalnoVan.Capture;

public class AirPcapDeviceConfiguration
{
    public ChannelBondValuesEnum ItsConfiguredBonding;
    public int ItsConfiguredChannel;
    public int ItsIndex;
}
