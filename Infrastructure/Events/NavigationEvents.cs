using RalnoVan.NetworkObjectModel;

namespace RalnoVan.Infrastructure.Events
{
    /// <summary>
    /// An ESSID was chosen for the visualizations.
    /// </summary>
    public class SignalEssidForViz : CompositeEvent<Essid>
    {
    }

    /// <summary>
    /// An ESSID was chosen, with the BSSIDs under it.
    /// </summary>
    public class SignalBssidActiveSelectionPlusChildren : CompositeEvent<ActiveSelectionPlusChildrenData>
    {
    }

    /// <summary>
    /// A client device was chosen, with what lies under it.
    /// </summary>
    public class SignalClientActiveSelectionPlusChildren : CompositeEvent<ActiveSelectionPlusChildrenData>
    {
    }

    /// <summary>
    /// A folder of BSSIDs was opened.
    /// </summary>
    public class SignalBssidFolder : CompositeEvent<BssidFolderData>
    {
    }

    /// <summary>
    /// A folder of clients was opened.
    /// </summary>
    public class SignalClientFolder : CompositeEvent<ClientFolderData>
    {
    }

    /// <summary>
    /// The selected ESSID or device whose children are to be shown.
    /// </summary>
    public class ActiveSelectionPlusChildrenData
    {
        public ActiveSelectionPlusChildrenData(Essid essid)
        {
            ItsEssid = essid;
        }

        public ActiveSelectionPlusChildrenData(Device device)
        {
            ItsDevice = device;
        }

        public Essid ItsEssid { get; private set; }

        public Device ItsDevice { get; private set; }
    }

    /// <summary>
    /// The opened BSSID folder and the ESSID it stands for.
    /// </summary>
    public class BssidFolderData
    {
        public BssidFolderData(Folder folder, Essid essid)
        {
            ItsFolder = folder;
            ItsEssid = essid;
        }

        public Folder ItsFolder { get; private set; }

        public Essid ItsEssid { get; private set; }
    }

    /// <summary>
    /// The opened group of client devices.
    /// </summary>
    public class ClientFolderData
    {
        public ClientFolderData(GroupContainer groupContainer)
        {
            ItsGroupContainer = groupContainer;
        }

        public GroupContainer ItsGroupContainer { get; private set; }
    }
}
