using System;
using System.Collections.Generic;
using RalnoVan.Shared.CoreWiFi;
using System.ComponentModel.Composition;

namespace PacketModel
{
  /// <summary>
  /// Singleton collection to hold onto the WiFi Model, and it's cards.
  /// </summary>
  [Export]
  public class WiFiAccessPointContainer
  {
    /// <summary>
    /// Backing delegate for the container updated event.
    /// </summary>
    private EventHandler its_containerUpdatedHandler;
    /// <summary>
    /// Each channel appears once in this list.
    /// </summary>
    private IList<int> its_uniqueChannelList;
    /// <summary>
    /// Access points and clients found in the capture; the clients list is only used when there are
    /// access points.
    /// </summary>
    private IList<WiFiAccessPoint> its_wiFiAccessPoints;
    private IList<WiFiClient> its_wiFiClients;

    /// <summary>Event to notify subscribers that the container has changed.</summary>
    public event EventHandler ContainerUpdatedEvent;

    /// <summary>List of Int: The unique list of channels that we've identified (for N-width mode)</summary>
    public IList<int> ItsUniqueChannelList { get; set; }

    /// <summary>List of WiFiAccessPoints in this container (for N-width mode)</summary>
    public IList<WiFiAccessPoint> ItsWiFiAccessPoints { get; set; }

    /// <summary>
    /// List of WiFiClients in this container (will be empty and not used if <see cref="ItsWiFiAccessPoints"/> is empty)
    /// </summary>
    public IList<WiFiClient> ItsWiFiClients { get; set; }
  }
}
