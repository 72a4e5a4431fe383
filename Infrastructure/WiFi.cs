using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Media;

namespace RalnoVan.Shared.CoreWiFi
{
    /// <summary>
    /// An access point found in the capture.
    /// </summary>
    public class WiFiAccessPoint
    {
        /// <summary>
        /// The key of the access points' color in DataColors.
        /// </summary>
        public const string COLOR_DICTIONARY_KEY = "WiFiAccessPoint";
    }

    /// <summary>
    /// A client found in the capture.
    /// </summary>
    public class WiFiClient
    {
    }

    /// <summary>
    /// The colors that data is drawn in, by key.
    /// </summary>
    public static class DataColors
    {
        private static readonly Dictionary<string, Color> _colors = new Dictionary<string, Color>
        {
            { WiFiAccessPoint.COLOR_DICTIONARY_KEY, Color.FromRgb(0x3A, 0x8F, 0xD6) }
        };

        /// <summary>
        /// The color for the key; gray for a key that has none.
        /// </summary>
        public static Color GetColor(string key)
        {
            Color color;
            return _colors.TryGetValue(key, out color) ? color : Colors.Gray;
        }
    }
}

namespace RalnoVan.WiFi
{
    /// <summary>
    /// A basic service set in the network hierarchy.
    /// </summary>
    public class Bssid
    {
    }
}

namespace RalnoVan.WiFi.Enums
{
    /// <summary>
    /// How access points are grouped into networks.
    /// </summary>
    public enum GroupType
    {
        ByBssidOui
    }
}

namespace RalnoVan.WiFi.Interfaces
{
    /// <summary>
    /// A MAC address.
    /// </summary>
    public interface IMacAddress
    {
    }
}

namespace RalnoVan.WiFi.Services
{
    /// <summary>
    /// Finds the vendor of a MAC address.
    /// </summary>
    [Export]
    public class VendorGenerator
    {
    }
}
