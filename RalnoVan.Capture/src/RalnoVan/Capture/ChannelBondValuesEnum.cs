namespace RalnoVan.Capture;

//Public enumeration for channel bonding values
public enum ChannelBondValuesEnum
{
    /// <summary>
    /// Signed values match the sbyte ExtChannel field passed to the driver, so -1 bonds the channel
    /// below.
    /// </summary>
    BondBelow = -1,
    BondNone = 0,
    BondAbove = 1,
    /// <summary>
    /// No bonding chosen yet: the adapter searches, and none of the three values above is selected.
    /// </summary>
    SearchMode = 2
}
