using System.Windows.Controls;

namespace SharedVisualizationModule.View
{
    /// <summary>
    /// Shows the selected BSSID.
    /// </summary>
    public class BssidActiveSelectionView : UserControl
    {
    }

    /// <summary>
    /// Shows the selected client.
    /// </summary>
    public class ClientActiveSelectionView : UserControl
    {
    }

    /// <summary>
    /// Shows the selected ESSID.
    /// </summary>
    public class EssidActiveSelectionView : UserControl
    {
    }

    /// <summary>
    /// Shows the selected radio.
    /// </summary>
    public class RadioActiveSelectionView : UserControl
    {
    }

    /// <summary>
    /// Shows the root of the hierarchy.
    /// </summary>
    public class RootActiveSelectionView : UserControl
    {
    }

    /// <summary>
    /// Chooses what the treepies are sized by.
    /// </summary>
    public class TreepieSelector : UserControl
    {
    }
}
