using System.Collections.Generic;
using PacketModel;
using RalnoVan.Infrastructure.Events;
using RalnoVan.NetworkObjectModel;

namespace SharedVisualizationModule.ViewModel
{
    /// <summary>
    /// The treepies that the views show as tiles.
    /// </summary>
    public enum TreepieType
    {
        Antennas
    }

    /// <summary>
    /// The one list of treepie tiles that every view shares.
    /// </summary>
    public class TreepieListSingletonWrapper
    {
        private static readonly TreepieListSingletonWrapper itsWrapper = new TreepieListSingletonWrapper();

        public static TreepieListSingletonWrapper ItsWrapper
        {
            get { return itsWrapper; }
        }

        /// <summary>
        /// One slot per treepie type; a slot is null until its tile is shown.
        /// </summary>
        public Dictionary<TreepieType, TreepieTileViewModel> ItsTileList { get; } =
            new Dictionary<TreepieType, TreepieTileViewModel> { { TreepieType.Antennas, null } };
    }

    /// <summary>
    /// A treepie tile and the group of devices it shows.
    /// </summary>
    public class TreepieTileViewModel
    {
        public GroupContainer ItsGroupContainer { get; set; }
    }

    /// <summary>
    /// Asks the treepies to show the given treepie type.
    /// </summary>
    public class SignalTreepieType : CompositeEvent<TreepieData>
    {
    }

    /// <summary>
    /// The treepie type to show, whether a selection comes with it, and whether the view goes
    /// back to the root.
    /// </summary>
    public class TreepieData
    {
        public TreepieData(TreepieTypeEnum treepieType, bool selectionFlag, bool atHomeFlag)
        {
            ItsTreepieType = treepieType;
            ItsSelectionFlag = selectionFlag;
            ItsAtHomeFlag = atHomeFlag;
        }

        public TreepieTypeEnum ItsTreepieType { get; private set; }

        public bool ItsSelectionFlag { get; private set; }

        public bool ItsAtHomeFlag { get; private set; }
    }
}
